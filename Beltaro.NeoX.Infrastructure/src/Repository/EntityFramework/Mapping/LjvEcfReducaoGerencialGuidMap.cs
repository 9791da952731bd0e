/*
 * Maps LjvEcfReducaoGerencialGuid onto LX_LJV.LJV_ECF_REDUCAO_GERENCIAL_GUID, keyed on a
 * caller-supplied ValorNovo with a unique index on ValorAntigo, so no two rows share either value.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvEcfReducaoGerencialGuidMap : IEntityTypeConfiguration<LjvEcfReducaoGerencialGuid>
{
    public void Configure(EntityTypeBuilder<LjvEcfReducaoGerencialGuid> builder)
    {
        builder.HasKey(e => e.ValorNovo).HasName("PK__LJV_ECF___F75ACE382B641CF6");

        builder.ToTable("LJV_ECF_REDUCAO_GERENCIAL_GUID", "LX_LJV");

        // Fill factor 80 keeps about a fifth of each index page free when the index is built.
        builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_ECF_REDUCAO_GERENCIAL_GUID")
            .IsUnique()
            .HasFillFactor(80);

        builder.Property(e => e.ValorNovo)
            .ValueGeneratedNever()
            .HasColumnName("VALOR_NOVO");
        builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
    }
}
