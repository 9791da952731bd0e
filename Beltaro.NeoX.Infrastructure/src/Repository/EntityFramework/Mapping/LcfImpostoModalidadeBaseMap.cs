/*
 * Tells EF Core how one entity sits in the database. It sets the key, the table and schema, a
 * column name for each property, and which text columns are required non-Unicode strings. No
 * relationship is set up here.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Maps the tax base modalities (LcfImpostoModalidadeBase) onto LX_LCF.LCF_IMPOSTO_MODALIDADE_BASE.
/// </summary>
public class LcfImpostoModalidadeBaseMap : IEntityTypeConfiguration<LcfImpostoModalidadeBase>
{
    public void Configure(EntityTypeBuilder<LcfImpostoModalidadeBase> builder)
    {
        builder.HasKey(e => e.IdImpostoModalidadeBase);

        builder.ToTable("LCF_IMPOSTO_MODALIDADE_BASE", "LX_LCF");

        builder.Property(e => e.IdImpostoModalidadeBase).HasColumnName("ID_IMPOSTO_MODALIDADE_BASE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // IsUnicode(false) maps the string to a non-Unicode column type such as varchar, and
        // IsRequired keeps it NOT NULL in the model; the description on the next line is treated
        // the same way.
        builder.Property(e => e.CodModalidadeBase).IsRequired().IsUnicode(false).HasColumnName("COD_MODALIDADE_BASE");
        builder.Property(e => e.DescModalidadeBase).IsRequired().IsUnicode(false).HasColumnName("DESC_MODALIDADE_BASE");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
    }
}
