/*
 * Maps LjvEcfGuid onto LJV_ECF_GUID, a table of value pairs. ValorNovo is the primary key and
 * ValorAntigo has a unique index, so each value appears at most once on either side.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Repository.EntityFramework.Mapping;
using Beltaro.NeoX.Domain.Abstraction;
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvEcfGuidMap : IEntityTypeConfiguration<LjvEcfGuid>
    {        
        public void Configure(EntityTypeBuilder<LjvEcfGuid> builder)
        {            
            builder.HasKey(e => e.ValorNovo).HasName("PK__LJV_ECF___F75ACE38ED5EA3DB");

            builder.ToTable("LJV_ECF_GUID", "LX_LJV");

            // Fill factor 80 leaves 20% free space in the index pages when the index is built,
            // which reduces page splits as new values arrive.
            builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_ECF_GUID")
                .IsUnique()
                .HasFillFactor(80);

            // EF never generates this key, so callers must assign ValorNovo before inserting.
            builder.Property(e => e.ValorNovo).HasColumnName("VALOR_NOVO").ValueGeneratedNever();

            builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
        }
    }
}
