/*
 * Maps LjvCaixaFechamentoGuid onto table LJV_CAIXA_FECHAMENTO_GUID in schema LX_LJV, pairing each
 * ValorAntigo with a ValorNovo. The key on ValorNovo and the unique index on ValorAntigo make that
 * pairing one-to-one, so a duplicate on either side is rejected by the database.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvCaixaFechamentoGuidMap : IEntityTypeConfiguration<LjvCaixaFechamentoGuid>
    {
        public void Configure(EntityTypeBuilder<LjvCaixaFechamentoGuid> builder)
        {
            builder.HasKey(e => e.ValorNovo)
                .HasName("PK__LJV_CAIX__F75ACE38CCD0C253");

            builder.ToTable("LJV_CAIXA_FECHAMENTO_GUID", "LX_LJV");

            builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_CAIXA_FECHAMENTO_GUID")
                .IsUnique()
                .HasFillFactor(80);

            // EF never generates this key, so ValorNovo must be set before an insert.
            builder.Property(e => e.ValorNovo)
                .ValueGeneratedNever()
                .HasColumnName("VALOR_NOVO");

            builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
        }
    }
}
