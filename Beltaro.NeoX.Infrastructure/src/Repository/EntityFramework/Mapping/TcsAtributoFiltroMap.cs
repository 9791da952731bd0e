/*
 * Configures EF Core's mapping of a link table whose key is the pair of attribute ids. Both ids
 * point at the attribute table through two separate relationships, each with its own collection on
 * the attribute side.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Maps the attribute filters (TcsAtributoFiltro) onto LX_TCS.TCS_ATRIBUTO_FILTRO; a row links an attribute to the attribute that filters it.
/// </summary>
public class TcsAtributoFiltroMap : IEntityTypeConfiguration<TcsAtributoFiltro>
{
    public void Configure(EntityTypeBuilder<TcsAtributoFiltro> builder)
    {
        // The composite key lets an attribute be linked to many filtering attributes and the
        // reverse, but each pair only once; Ordem is not part of the key.
        builder.HasKey(e => new { e.IdAtributoFiltro, e.IdAtributo });

        builder.ToTable("TCS_ATRIBUTO_FILTRO", "LX_TCS");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdAtributoFiltro).HasColumnName("ID_ATRIBUTO_FILTRO");
        builder.Property(e => e.IdAtributo).HasColumnName("ID_ATRIBUTO");
        builder.Property(e => e.Ordem).HasColumnName("ORDEM");

        builder.HasOne(d => d.IdAtributoNavigation).WithMany(p => p.TcsAtributoFiltroIdAtributos)
            .HasForeignKey(d => d.IdAtributo)
            .OnDelete(DeleteBehavior.ClientSetNull);

        builder.HasOne(d => d.IdAtributoFiltroNavigation).WithMany(p => p.TcsAtributoFiltroIdAtributoFiltros)
            .HasForeignKey(d => d.IdAtributoFiltro)
            .OnDelete(DeleteBehavior.ClientSetNull);
    }
}
