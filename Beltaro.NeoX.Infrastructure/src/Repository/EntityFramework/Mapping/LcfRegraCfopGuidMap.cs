/*
 * Maps a table that pairs each old value with a new one.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
  public class LcfRegraCfopGuidMap : IEntityTypeConfiguration<LcfRegraCfopGuid>
  {
    public void Configure(EntityTypeBuilder<LcfRegraCfopGuid> builder)
    {
      // The new value is the primary key, so it is unique.
      builder.HasKey(e => e.ValorNovo)
        .HasName("PK__LCF_REGR__F75ACE38746022A2");

      builder.ToTable("LCF_REGRA_CFOP_GUID", "LX_LCF");

      // This unique index also makes each old value appear only once, so the pairing is
      // one-to-one. Fill factor 80 leaves 20% of each index page free for later inserts.
      builder.HasIndex(e => e.ValorAntigo, "XAK_LCF_REGRA_CFOP_GUID")
        .IsUnique()
        .HasFillFactor(80);

      // No generation, so the caller supplies the new value.
      builder.Property(e => e.ValorNovo)
        .ValueGeneratedNever()
        .HasColumnName("VALOR_NOVO");

      builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
    }
  }
}
