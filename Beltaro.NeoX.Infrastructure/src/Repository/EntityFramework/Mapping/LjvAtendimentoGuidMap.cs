/*
 * Maps LjvAtendimentoGuid for Entity Framework Core to table LJV_ATENDIMENTO_GUID in schema
 * LX_LJV, keyed on VALOR_NOVO, with a unique index on VALOR_ANTIGO.
 */
#nullable disable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvAtendimentoGuidMap : IEntityTypeConfiguration<LjvAtendimentoGuid>
    {
        public void Configure(EntityTypeBuilder<LjvAtendimentoGuid> builder)
        {
            builder.HasKey(e => e.ValorNovo)
                .HasName("PK__LJV_ATEN__F75ACE3869E7B29E");

            builder.ToTable("LJV_ATENDIMENTO_GUID", "LX_LJV");

            // Being unique, each ValorAntigo appears in at most one row; fill factor 80 leaves a
            // fifth of each index page free.
            builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_ATENDIMENTO_GUID")
                .IsUnique()
                .HasFillFactor(80);

            // Never generated, so callers must supply ValorNovo.
            builder.Property(e => e.ValorNovo)
                .ValueGeneratedNever()
                .HasColumnName("VALOR_NOVO");

            builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
        }
    }
}
