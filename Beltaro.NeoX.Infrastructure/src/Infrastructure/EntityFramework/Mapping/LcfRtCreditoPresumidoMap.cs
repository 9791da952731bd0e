/*
 * Maps the presumed-credit entity onto LCF_RT_CREDITO_PRESUMIDO in the LX_LCF schema, with a key
 * the application assigns and a default for the inactive flag. CBS and IBS each get their own flag
 * and their own validity window.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping;

public class LcfRtCreditoPresumidoMap : IEntityTypeConfiguration<LcfRtCreditoPresumido>
{
    public void Configure(EntityTypeBuilder<LcfRtCreditoPresumido> builder)
    {
        builder.HasKey(e => e.IdCreditoPresumido).HasName("XPK_LCF_RT_CREDITO_PRESUMIDO");

        builder.ToTable("LCF_RT_CREDITO_PRESUMIDO", "LX_LCF");

        // EF never expects the database to generate IdCreditoPresumido, so callers must set it
        // before inserting.
        builder.Property(e => e.IdCreditoPresumido)
            .ValueGeneratedNever()
            .HasColumnName("ID_CREDITO_PRESUMIDO");

        builder.Property(e => e.ApropriaDfe).HasColumnName("APROPRIA_DFE");

        builder.Property(e => e.ApropriaEvento).HasColumnName("APROPRIA_EVENTO");

        builder.Property(e => e.CodCreditoPresumido).HasColumnName("COD_CREDITO_PRESUMIDO");

        builder.Property(e => e.DeduzValorTotal).HasColumnName("DEDUZ_VALOR_TOTAL");

        // Non-Unicode with a maximum length of 500, so the column is varchar(500).
        builder.Property(e => e.DescCreditoPresumido)
            .HasMaxLength(500)
            .IsUnicode(false)
            .HasColumnName("DESC_CREDITO_PRESUMIDO");

        // When the property is false, EF omits it on insert, and the database default of false is
        // stored.
        builder.Property(e => e.Inativo)
            .HasDefaultValue(false)
            .HasColumnName("INATIVO");

        builder.Property(e => e.IndicaCbs).HasColumnName("INDICA_CBS");

        builder.Property(e => e.IndicaIbs).HasColumnName("INDICA_IBS");

        // CBS and IBS each have separate start and end columns, so their validity periods can
        // differ for the same credit.
        builder.Property(e => e.VigenciaAteCbs).HasColumnName("VIGENCIA_ATE_CBS");

        builder.Property(e => e.VigenciaAteIbs).HasColumnName("VIGENCIA_ATE_IBS");

        builder.Property(e => e.VigenciaDeCbs).HasColumnName("VIGENCIA_DE_CBS");

        builder.Property(e => e.VigenciaDeIbs).HasColumnName("VIGENCIA_DE_IBS");
    }
}
