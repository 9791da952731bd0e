/*
 * Maps TcsAtributoDefinicaoFiltro to LX_TCS.TCS_ATRIBUTO_DEFINICAO_FILTRO. Each row pairs two ids,
 * and each id is part of the composite key and also a foreign key with its own navigation and
 * inverse collection.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsAtributoDefinicaoFiltroMap : IEntityTypeConfiguration<TcsAtributoDefinicaoFiltro>
{
    public void Configure(EntityTypeBuilder<TcsAtributoDefinicaoFiltro> builder)
    {
        // The composite key is ordered IdAtributoDefinicao, then IdAtributoDefinicaoFiltro, so the
        // same pair cannot be stored twice.
        builder.HasKey(e => new { e.IdAtributoDefinicao, e.IdAtributoDefinicaoFiltro })
            .HasName("XPK_TCS_ATRIBUTO_DEFINICAO_FILTRO");

        builder.ToTable("TCS_ATRIBUTO_DEFINICAO_FILTRO", "LX_TCS");

        builder.HasIndex(e => e.IdAtributoDefinicao, "IX_ID_ATRIBUTO_DEFINICAO");

        builder.HasIndex(e => e.IdAtributoDefinicaoFiltro, "IX_ID_ATRIBUTO_DEFINICAO_FILTRO");

        builder.Property(e => e.IdAtributoDefinicao).HasColumnName("ID_ATRIBUTO_DEFINICAO");
        builder.Property(e => e.IdAtributoDefinicaoFiltro).HasColumnName("ID_ATRIBUTO_DEFINICAO_FILTRO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.HasOne(d => d.IdAtributoDefinicaoNavigation).WithMany(p => p.TcsAtributoDefinicaoFiltroIdAtributoDefinicaoNavigations)
            .HasForeignKey(d => d.IdAtributoDefinicao)
            .HasConstraintName("FK_TCS_ATRIBUTO_DEFIN_2FED573E");

        // Both key columns are non-nullable, so the first relationship takes EF's cascade default
        // for required relationships. This one has no database delete action, so its rows must be
        // removed before the principal they reference.
        builder.HasOne(d => d.IdAtributoDefinicaoFiltroNavigation).WithMany(p => p.TcsAtributoDefinicaoFiltroIdAtributoDefinicaoFiltroNavigations)
            .HasForeignKey(d => d.IdAtributoDefinicaoFiltro)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_ATRIBUTO_DEFIN_10C4A3E0");
    }
}
