/*
 * Maps LjvEcfOperacaoGuid onto LX_LJV.LJV_ECF_OPERACAO_GUID, keyed on ValorNovo with a unique
 * index on ValorAntigo, so no two rows share either value.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvEcfOperacaoGuidMap : IEntityTypeConfiguration<LjvEcfOperacaoGuid>
{
    public void Configure(EntityTypeBuilder<LjvEcfOperacaoGuid> builder)
    {
        builder.HasKey(e => e.ValorNovo).HasName("PK__LJV_ECF___F75ACE38CA225606");

        builder.ToTable("LJV_ECF_OPERACAO_GUID", "LX_LJV");

        builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_ECF_OPERACAO_GUID")
            .IsUnique()
            .HasFillFactor(80);

        // The key is never database-generated, so callers must set ValorNovo before saving.
        builder.Property(e => e.ValorNovo)
            .ValueGeneratedNever()
            .HasColumnName("VALOR_NOVO");
        builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
    }
}
