/*
 * Maps CrmQuadranteFv onto table CRM_QUADRANTE_FV in schema LX_CRM for Entity Framework Core. Each
 * row is identified both by its own key and by a unique pair of indicator values.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmQuadranteFvMap : IEntityTypeConfiguration<CrmQuadranteFv>
    {
        public void Configure(EntityTypeBuilder<CrmQuadranteFv> builder)
        {
            builder.HasKey(e => e.IdQuadranteFv)
                .HasName("XPK_CRM_QUADRANTE_FV");

            builder.ToTable("CRM_QUADRANTE_FV", "LX_CRM");

            // The index covers only the two indicators and not IdBeltaro, so each pair of values
            // can appear in one row only across the whole table. A duplicate pair fails on insert.
            builder.HasIndex(e => new { e.IndicaFrequenciaMediaAcimaMediaDaRede, e.IndicaValorAcumuladoAcimaMediaDaRede }, "XAK1_CRM_QUADRANTE_FV")
                .IsUnique();

            // EF Core sends this key exactly as given, so callers must set IdQuadranteFv before
            // adding a row.
            builder.Property(e => e.IdQuadranteFv)
                .ValueGeneratedNever()
                .HasColumnName("ID_QUADRANTE_FV");

            builder.Property(e => e.DescQuadranteFv)
                .IsRequired()
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("DESC_QUADRANTE_FV");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IndicaFrequenciaMediaAcimaMediaDaRede).HasColumnName("INDICA_FREQUENCIA_MEDIA_ACIMA_MEDIA_DA_REDE");

            builder.Property(e => e.IndicaValorAcumuladoAcimaMediaDaRede).HasColumnName("INDICA_VALOR_ACUMULADO_ACIMA_MEDIA_DA_REDE");
        }
    }
}
