/*
 * Maps LcfOperacaoPerfil onto LX_LCF.LCF_OPERACAO_PERFIL. Each row links to an LcfOperacao and to
 * the entities behind IdPerfilNavigation and IdMelraviaFiltroNavigation through indexed foreign
 * keys, and each of those entities lists the rows as LcfOperacaoPerfils.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LcfOperacaoPerfilMap : IEntityTypeConfiguration<LcfOperacaoPerfil>
{
    public void Configure(EntityTypeBuilder<LcfOperacaoPerfil> builder)
    {
        builder.HasKey(e => e.IdOperacaoPerfil).HasName("XPK_LCF_OPERACAO_PERFIL");

        builder.ToTable("LCF_OPERACAO_PERFIL", "LX_LCF");

        builder.HasIndex(e => e.IdMelraviaFiltro, "IX_ID_MELRAVIA_FILTRO");

        builder.HasIndex(e => e.IdOperacao, "IX_ID_OPERACAO");

        builder.HasIndex(e => e.IdPerfil, "IX_ID_PERFIL");

        builder.Property(e => e.IdOperacaoPerfil).HasColumnName("ID_OPERACAO_PERFIL");
        builder.Property(e => e.IdMelraviaFiltro).HasColumnName("ID_MELRAVIA_FILTRO");
        // IdBeltaro is only named here; no index or relationship is configured for it.
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdOperacao).HasColumnName("ID_OPERACAO");
        builder.Property(e => e.IdPerfil).HasColumnName("ID_PERFIL");

        // No OnDelete is set here or for IdPerfil, so EF Core's default applies: cascade when the
        // foreign key is required and ClientSetNull when it is optional. This differs from the
        // explicit ClientSetNull on IdOperacao.
        builder.HasOne(d => d.IdMelraviaFiltroNavigation).WithMany(p => p.LcfOperacaoPerfils)
            .HasForeignKey(d => d.IdMelraviaFiltro)
            .HasConstraintName("FK_LCF_OPERACAO_PERFI_D4E5849D");

        builder.HasOne(d => d.IdOperacaoNavigation).WithMany(p => p.LcfOperacaoPerfils)
            .HasForeignKey(d => d.IdOperacao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LCF_OPERACAO_PERFI_005F0E80");

        builder.HasOne(d => d.IdPerfilNavigation).WithMany(p => p.LcfOperacaoPerfils)
            .HasForeignKey(d => d.IdPerfil)
            .HasConstraintName("FK_LCF_OPERACAO_PERFI_1AC55C92");
    }
}
