/*
 * Maps LcfFinalidade onto LX_LCF.LCF_FINALIDADE as a flat table with no relationships or extra
 * indexes. It has an application-assigned key, a required description of up to 40 characters, and
 * the Inativo and Indica* columns, which are mapped by name only.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LcfFinalidadeMap : IEntityTypeConfiguration<LcfFinalidade>
{
    public void Configure(EntityTypeBuilder<LcfFinalidade> builder)
    {
        builder.HasKey(e => e.IdFinalidade).HasName("XPK_LCF_FINALIDADE");

        builder.ToTable("LCF_FINALIDADE", "LX_LCF");

        // Because of ValueGeneratedNever, each insert must carry an IdFinalidade chosen by the
        // caller.
        builder.Property(e => e.IdFinalidade)
            .ValueGeneratedNever()
            .HasColumnName("ID_FINALIDADE");
        builder.Property(e => e.DescFinalidade)
            .IsRequired()
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("DESC_FINALIDADE");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        // These columns only get names here; their types and nullability come from the entity's
        // property types.
        builder.Property(e => e.IndicaItemFiscal).HasColumnName("INDICA_ITEM_FISCAL");
        builder.Property(e => e.IndicaNfEntrada).HasColumnName("INDICA_NF_ENTRADA");
        builder.Property(e => e.IndicaNfSaida).HasColumnName("INDICA_NF_SAIDA");
        builder.Property(e => e.IndicaProduto).HasColumnName("INDICA_PRODUTO");
        builder.Property(e => e.IndicaStkMov).HasColumnName("INDICA_STK_MOV");
    }
}
