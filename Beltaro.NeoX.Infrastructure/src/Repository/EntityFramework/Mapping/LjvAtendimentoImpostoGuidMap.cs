/*
 * Maps LjvAtendimentoImpostoGuid for Entity Framework Core to table LJV_ATENDIMENTO_IMPOSTO_GUID
 * in schema LX_LJV, keyed on VALOR_NOVO, with a unique index on VALOR_ANTIGO.
 */
#nullable disable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvAtendimentoImpostoGuidMap : IEntityTypeConfiguration<LjvAtendimentoImpostoGuid>
    {
        public void Configure(EntityTypeBuilder<LjvAtendimentoImpostoGuid> builder)
        {
            builder.HasKey(e => e.ValorNovo)
                .HasName("PK__LJV_ATEN__F75ACE38A6AAE923");

            builder.ToTable("LJV_ATENDIMENTO_IMPOSTO_GUID", "LX_LJV");

            // Inserting a second row with an existing ValorAntigo fails, and fill factor 80 leaves
            // a fifth of each index page free.
            builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_ATENDIMENTO_IMPOSTO_GUID")
                .IsUnique()
                .HasFillFactor(80);

            // EF Core never generates this key, so ValorNovo must be set before saving.
            builder.Property(e => e.ValorNovo)
                .ValueGeneratedNever()
                .HasColumnName("VALOR_NOVO");

            builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
        }
    }
}
