/*
 * Maps table LX_LCF.LCF_IMPOSTO_REGRA_GUID, which pairs a new value (the primary key) with an old
 * value held unique by an index, so each value appears at most once on either side.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LcfImpostoRegraGuidMap : IEntityTypeConfiguration<LcfImpostoRegraGuid>
    {
        public void Configure(EntityTypeBuilder<LcfImpostoRegraGuid> builder)
        {
            builder.HasKey(e => e.ValorNovo).HasName("PK__LCF_IMPO__F75ACE38329DDD33");

            builder.ToTable("LCF_IMPOSTO_REGRA_GUID", "LX_LCF");

            builder.HasIndex(e => e.ValorAntigo, "XAK_LCF_IMPOSTO_REGRA_GUID")
                .IsUnique()
                .HasFillFactor(80);

            // ValueGeneratedNever means callers must set ValorNovo before inserting.
            builder.Property(e => e.ValorNovo)
                .ValueGeneratedNever()
                .HasColumnName("VALOR_NOVO");
            builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
        }
    }
}
