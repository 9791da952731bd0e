/*
 * Maps the tax-regime lookup table, which is scoped by country, onto this entity. It configures a
 * key the application assigns itself, a rule that each regime code is unique within a country, and
 * a one-character code column used with the electronic invoice.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
  public class LcfRegimeTributarioMap : IEntityTypeConfiguration<LcfRegimeTributario>
  {
    public void Configure(EntityTypeBuilder<LcfRegimeTributario> builder)
    {
      builder.HasKey(e => e.IdRegimeTributario)
        .HasName("XPK_LCF_REGIME_TRIBUTARIO");

      builder.ToTable("LCF_REGIME_TRIBUTARIO", "LX_LCF");

      builder.HasIndex(e => e.IdPais, "IX_ID_PAIS");

      // The regime code is unique only within a country. Country 1 and country 2 may each have a
      // regime with the same code.
      builder.HasIndex(e => new { e.IdPais, e.CodRegimeTributacao }, "XAK1_LCF_REGIME_TRIBUTARIO")
        .IsUnique();

      builder.HasIndex(e => e.IdPais, "XIE_1_LCF_REGIME_TRIBUTARIO");

      // EF never generates this key, so every new regime needs an explicit id before SaveChanges.
      builder.Property(e => e.IdRegimeTributario)
        .ValueGeneratedNever()
        .HasColumnName("ID_REGIME_TRIBUTARIO");

      // This is a fixed-length, non-Unicode column of length 1, so it holds exactly one character.
      // A value longer than that is rejected by the database.
      builder.Property(e => e.CodRegTribNfe)
        .IsRequired()
        .HasMaxLength(1)
        .IsUnicode(false)
        .IsFixedLength()
        .HasColumnName("COD_REG_TRIB_NFE");

      builder.Property(e => e.CodRegimeTributacao)
        .IsRequired()
        .HasMaxLength(5)
        .IsUnicode(false)
        .HasColumnName("COD_REGIME_TRIBUTACAO");

      builder.Property(e => e.DescRegimeTributacao)
        .IsRequired()
        .HasMaxLength(60)
        .IsUnicode(false)
        .HasColumnName("DESC_REGIME_TRIBUTACAO");

      builder.Property(e => e.IdPais).HasColumnName("ID_PAIS");

      builder.Property(e => e.Inativo).HasColumnName("INATIVO");
    }
  }
}
