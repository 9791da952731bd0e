/*
 * Configures EF Core's mapping of one entity: its key, its table and schema, column names, and a
 * required non-Unicode description. TcsAtributoDefinicaoMap configures the link from definitions
 * to this type, so none is declared here.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Maps the attribute types (TcsAtributoTipo) onto LX_TCS.TCS_ATRIBUTO_TIPO.
/// </summary>
public class TcsAtributoTipoMap : IEntityTypeConfiguration<TcsAtributoTipo>
{
    public void Configure(EntityTypeBuilder<TcsAtributoTipo> builder)
    {
        builder.HasKey(e => e.IdAtributoTipo);

        builder.ToTable("TCS_ATRIBUTO_TIPO", "LX_TCS");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdAtributoTipo).HasColumnName("ID_ATRIBUTO_TIPO");
        builder.Property(e => e.DescAtributoTipo).IsRequired().IsUnicode(false).HasColumnName("DESC_ATRIBUTO_TIPO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
    }
}
