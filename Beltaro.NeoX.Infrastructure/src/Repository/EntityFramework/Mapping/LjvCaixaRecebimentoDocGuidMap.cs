/*
 * Maps LjvCaixaRecebimentoDocGuid onto LX_LJV.LJV_CAIXA_RECEBIMENTO_DOC_GUID, a two-column table
 * that pairs each ValorAntigo with one ValorNovo.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvCaixaRecebimentoDocGuidMap : IEntityTypeConfiguration<LjvCaixaRecebimentoDocGuid>
    {
        public void Configure(EntityTypeBuilder<LjvCaixaRecebimentoDocGuid> builder)
        {
            builder.HasKey(e => e.ValorNovo).HasName("PK__LJV_CAIX__F75ACE3878D2B48E");

            builder.ToTable("LJV_CAIXA_RECEBIMENTO_DOC_GUID", "LX_LJV");

            // Together with the key on ValorNovo, this unique index makes the pairing one-to-one,
            // so a row reusing either value fails on save.
            builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_CAIXA_RECEBIMENTO_DOC_GUID")
                .IsUnique()
                .HasFillFactor(80);

            // ValorNovo must be set by the caller.
            builder.Property(e => e.ValorNovo)
                .ValueGeneratedNever()
                .HasColumnName("VALOR_NOVO");
            builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
        }
    }
}
