/*
 * Configures how EF Core reads and writes LcfImposto: IdImposto is the key, each property is named
 * to its upper-case column, and no relationships are declared on this side.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Maps the tax catalogue (LcfImposto) onto LX_LCF.LCF_IMPOSTO. Its rows are referenced by the tax rule, CST and invoice tax tables.
/// </summary>
public class LcfImpostoMap : IEntityTypeConfiguration<LcfImposto>
{
    public void Configure(EntityTypeBuilder<LcfImposto> builder)
    {
        builder.HasKey(e => e.IdImposto);

        builder.ToTable("LCF_IMPOSTO", "LX_LCF");

        builder.Property(e => e.IdImposto).HasColumnName("ID_IMPOSTO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // IsRequired makes the model reject a null code on save, and IsUnicode(false) maps it to a
        // non-Unicode string type, so query parameters compared with it are typed non-Unicode too.
        builder.Property(e => e.CodImposto).IsRequired().IsUnicode(false).HasColumnName("COD_IMPOSTO");
        builder.Property(e => e.DescImposto).IsRequired().IsUnicode(false).HasColumnName("DESC_IMPOSTO");
        builder.Property(e => e.CodImpostoXml).IsUnicode(false).HasColumnName("COD_IMPOSTO_XML");
        builder.Property(e => e.IncideAposAcrescimo).HasColumnName("INCIDE_APOS_ACRESCIMO");
        builder.Property(e => e.IncideAposDesconto).HasColumnName("INCIDE_APOS_DESCONTO");
        builder.Property(e => e.LxIncidencia).HasColumnName("LX_INCIDENCIA");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
    }
}
