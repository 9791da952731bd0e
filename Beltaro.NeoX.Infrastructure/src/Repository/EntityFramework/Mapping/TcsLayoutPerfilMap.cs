/*
 * Maps the layout-profile link table onto LX_TCS.TCS_LAYOUT_PERFIL for EF Core. Each row joins one
 * profile to one layout, and the pair forms the primary key. Each side of the pair has its own
 * index and its own foreign key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsLayoutPerfilMap : IEntityTypeConfiguration<TcsLayoutPerfil>
{
    public void Configure(EntityTypeBuilder<TcsLayoutPerfil> builder)
    {
        // In the composite key, each (IdPerfil, IdObjetoConteudo) pair can appear only once.
        builder.HasKey(e => new { e.IdPerfil, e.IdObjetoConteudo }).HasName("XPK_TCS_LAYOUT_PERFIL");

        builder.ToTable("TCS_LAYOUT_PERFIL", "LX_TCS");

        // IdPerfil leads the composite key, so lookups by IdObjetoConteudo alone rely on this
        // separate index.
        builder.HasIndex(e => e.IdObjetoConteudo, "IX_ID_OBJETO_CONTEUDO");

        builder.HasIndex(e => e.IdPerfil, "IX_ID_PERFIL");

        builder.Property(e => e.IdPerfil).HasColumnName("ID_PERFIL");
        builder.Property(e => e.IdObjetoConteudo).HasColumnName("ID_OBJETO_CONTEUDO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        // Both foreign keys are part of the primary key, so EF Core cannot null them out when it
        // applies ClientSetNull; removing a layout or profile that still has linked rows needs
        // those rows removed first.
        builder
            .HasOne(d => d.IdObjetoConteudoNavigation)
            .WithMany(p => p.TcsLayoutPerfils)
            .HasForeignKey(d => d.IdObjetoConteudo)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_LAYOUT_PERFIL_D5B474F9");

        builder
            .HasOne(d => d.IdPerfilNavigation)
            .WithMany(p => p.TcsLayoutPerfils)
            .HasForeignKey(d => d.IdPerfil)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_LAYOUT_PERFIL_FD1D9E0E");
    }
}
