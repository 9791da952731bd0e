/*
 * Maps the goods-origin lookup table, which is scoped by country, onto this entity. It sets column
 * sizes, non-Unicode text, a database default for the national-origin flag, and a rule that each
 * code is unique within a country.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
  public class LcfOrigemMercadoriumMap : IEntityTypeConfiguration<LcfOrigemMercadoria>
  {
    public void Configure(EntityTypeBuilder<LcfOrigemMercadoria> builder)
    {
      builder.HasKey(e => e.IdOrigemMercadoria)
        .HasName("XPK_LCF_ORIGEM_MERCADORIA");

      builder.ToTable("LCF_ORIGEM_MERCADORIA", "LX_LCF");

      builder.HasIndex(e => e.IdPais, "IX_ID_PAIS");

      // The uniqueness applies to the country and code together. The same origin code may appear
      // under different countries, but only once within any one country.
      builder.HasIndex(e => new { e.IdPais, e.CodOrigemMercadoria }, "XAK1_LCF_ORIGEM_MERCADORIA")
        .IsUnique();

      builder.HasIndex(e => e.IdPais, "XIE_1_LCF_ORIGEM_MERCADORIA");

      builder.Property(e => e.IdOrigemMercadoria).HasColumnName("ID_ORIGEM_MERCADORIA");

      // IsUnicode(false) stores the code as non-Unicode text of at most 5 characters. Values
      // longer than that are rejected by the database.
      builder.Property(e => e.CodOrigemMercadoria)
        .IsRequired()
        .HasMaxLength(5)
        .IsUnicode(false)
        .HasColumnName("COD_ORIGEM_MERCADORIA");

      builder.Property(e => e.DescOrigemMercadoria)
        .IsRequired()
        .HasMaxLength(60)
        .IsUnicode(false)
        .HasColumnName("DESC_ORIGEM_MERCADORIA");

      builder.Property(e => e.IdPais).HasColumnName("ID_PAIS");

      builder.Property(e => e.Inativo).HasColumnName("INATIVO");

      // When the property holds its CLR default, EF leaves the column out of the INSERT. The
      // database then supplies 1 through this default.
      builder.Property(e => e.IndicaOrigemNacional)
        .IsRequired()
        .HasDefaultValueSql("((1))")
        .HasColumnName("INDICA_ORIGEM_NACIONAL");

      // No maximum length is set, so the column size falls to the provider's default for
      // non-Unicode strings. It is also optional, because IsRequired is not called.
      builder.Property(e => e.ObsOrigemMercadoria)
        .IsUnicode(false)
        .HasColumnName("OBS_ORIGEM_MERCADORIA");
    }
  }
}
