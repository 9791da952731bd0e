/*
 * Maps the CrmCargaLojaVendedor entity onto table LX_CRM.CRM_CARGA_LOJA_VENDEDOR for Entity
 * Framework Core. Configure sets the key, a unique index on CodigoVendedor with IdBeltaro, and
 * four columns.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmCargaLojaVendedorMap : IEntityTypeConfiguration<CrmCargaLojaVendedor>
{
    public void Configure(EntityTypeBuilder<CrmCargaLojaVendedor> builder)
    {
        builder.HasKey(e => e.IdCargaLojaVendedor).HasName("XPK_CRM_CARGA_LOJA_VENDEDOR");

        builder.ToTable("CRM_CARGA_LOJA_VENDEDOR", "LX_CRM");

        // A salesperson code may repeat only across different IdBeltaro values; inserting a
        // duplicate pair fails.
        builder.HasIndex(e => new { e.CodigoVendedor, e.IdBeltaro }, "XAK1_CRM_CARGA_LOJA_VENDEDOR").IsUnique();

        builder.Property(e => e.IdCargaLojaVendedor).HasColumnName("ID_CARGA_LOJA_VENDEDOR");
        // CodigoVendedor and NomeVendedor are required and non-Unicode, capped at 25 and 120
        // characters. Saving a null in either is rejected by the column's NOT NULL rule.
        builder.Property(e => e.CodigoVendedor).IsRequired().IsUnicode(false).HasMaxLength(25).HasColumnName("CODIGO_VENDEDOR");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.NomeVendedor).IsRequired().IsUnicode(false).HasMaxLength(120).HasColumnName("NOME_VENDEDOR");
    }
}
