/*
 * Maps LjvEcfReducaoPgtoGuid to LX_LJV.LJV_ECF_REDUCAO_PGTO_GUID with the same shape as the
 * non-fiscal pairing table. Each row is keyed by ValorNovo, and ValorAntigo is unique.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvEcfReducaoPgtoGuidMap : IEntityTypeConfiguration<LjvEcfReducaoPgtoGuid>
{
    public void Configure(EntityTypeBuilder<LjvEcfReducaoPgtoGuid> builder)
    {
        builder
            .HasKey(e => e.ValorNovo)
            .HasName("PK__LJV_ECF___F75ACE38676BE748");

        builder.ToTable("LJV_ECF_REDUCAO_PGTO_GUID", "LX_LJV");

        // Inserting a second row with an existing ValorAntigo fails in the database, and fill
        // factor 80 leaves space in the index pages for later inserts.
        builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_ECF_REDUCAO_PGTO_GUID")
            .IsUnique()
            .HasFillFactor(80);

        builder.Property(e => e.ValorNovo)
            .HasColumnName("VALOR_NOVO")
            .ValueGeneratedNever();

        builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
    }
}
