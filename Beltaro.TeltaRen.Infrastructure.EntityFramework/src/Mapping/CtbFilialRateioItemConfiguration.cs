/*
 * Maps CtbFilialRateioItem onto CTB_FILIAL_RATEIO_ITEM, giving column names, varchar lengths and
 * the percentage's numeric type.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Mapping;

public class CtbFilialRateioItemConfiguration : IEntityTypeConfiguration<CtbFilialRateioItem>
{
    public void Configure(EntityTypeBuilder<CtbFilialRateioItem> builder)
    {
        builder.HasKey(e => e.RateioFilial).IsClustered(false).HasName("XIE1CTB_FILIAL_RATEIO_ITEM");
        // With (CodFilial, RateioFilial) as the key, the same RateioFilial code can appear under
        // several filiais, but only once per filial.
        builder.HasKey(e => new { e.CodFilial, e.RateioFilial }).HasName("XPKCTB_FILIAL_RATEIO_ITEM").IsClustered();

        builder.ToTable("CTB_FILIAL_RATEIO_ITEM");

        builder.Property(e => e.CodFilial).HasMaxLength(6).IsUnicode(false).HasColumnName("COD_FILIAL").IsRequired();
        // numeric(13, 10) keeps 3 integer digits and 10 decimals, so 100 fits as a percentage,
        // while anything from 1000 up overflows.
        builder.Property(e => e.Porcentagem).HasColumnType("numeric(13, 10)").HasColumnName("PORCENTAGEM");
        builder.Property(e => e.RateioFilial).HasMaxLength(15).IsUnicode(false).HasColumnName("RATEIO_FILIAL").IsRequired();
    }
}
