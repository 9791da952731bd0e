/*
 * Maps LjvCaixaRecebimentoGuid onto LX_LJV.LJV_CAIXA_RECEBIMENTO_GUID, where each row links one
 * ValorAntigo to one ValorNovo.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvCaixaRecebimentoGuidMap : IEntityTypeConfiguration<LjvCaixaRecebimentoGuid>
    {
        public void Configure(EntityTypeBuilder<LjvCaixaRecebimentoGuid> builder)
        {
            builder.HasKey(e => e.ValorNovo).HasName("PK__LJV_CAIX__F75ACE38E175623B");

            builder.ToTable("LJV_CAIXA_RECEBIMENTO_GUID", "LX_LJV");

            // Both columns are unique, since ValorNovo is the key, so neither value can repeat.
            // Fill factor 80 leaves 20% of each index page free.
            builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_CAIXA_RECEBIMENTO_GUID")
                .IsUnique()
                .HasFillFactor(80);

            // No value is generated, so ValorNovo must be assigned before saving.
            builder.Property(e => e.ValorNovo)
                .ValueGeneratedNever()
                .HasColumnName("VALOR_NOVO");
            builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
        }
    }
}
