/*
 * Maps per-user filter assignments to TCS_USUARIO_TRANSACAO_FILTRO in LX_TCS. Each row joins one
 * filter, one profile and one user, and may carry a PARAMETRO_FILTRO value. Unlike the rule
 * tables, a row's identity is the three foreign keys themselves.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsUsuarioTransacaoFiltroMap : IEntityTypeConfiguration<TcsUsuarioTransacaoFiltro>
{
    public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<TcsUsuarioTransacaoFiltro> builder)
    {
        // With a composite key, a second row for the same triple, such as filter 5, profile 2,
        // user 9, is rejected. EF also refuses changes to these values on a tracked row.
        builder.HasKey(e => new { e.IdFiltro, e.IdPerfil, e.IdUsuario }).HasName("XPK_TCS_USUARIO_TRANSACAO_FILTRO");

        builder.ToTable("TCS_USUARIO_TRANSACAO_FILTRO", "LX_TCS");

        builder.HasIndex(e => e.IdFiltro, "IX_ID_FILTRO");

        builder.HasIndex(e => e.IdPerfil, "IX_ID_PERFIL");

        builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO");

        builder.Property(e => e.IdFiltro).HasColumnName("ID_FILTRO");
        builder.Property(e => e.IdPerfil).HasColumnName("ID_PERFIL");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.ParametroFiltro).HasMaxLength(250).IsUnicode(false).HasColumnName("PARAMETRO_FILTRO");

        // All three links use ClientSetNull, so deleting a filter, profile or user never cascades
        // to these rows in the database.
        builder.HasOne(d => d.IdFiltroNavigation).WithMany(p => p.TcsUsuarioTransacaoFiltros)
            .HasForeignKey(d => d.IdFiltro)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_USUARIO_TRANSA_93F901A5");

        builder.HasOne(d => d.IdPerfilNavigation).WithMany(p => p.TcsUsuarioTransacaoFiltros)
            .HasForeignKey(d => d.IdPerfil)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_USUARIO_TRANSA_ED253889");

        builder.HasOne(d => d.IdUsuarioNavigation).WithMany(p => p.TcsUsuarioTransacaoFiltros)
            .HasForeignKey(d => d.IdUsuario)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_USUARIO_TRANSA_CB0EF1FC");
    }
}
