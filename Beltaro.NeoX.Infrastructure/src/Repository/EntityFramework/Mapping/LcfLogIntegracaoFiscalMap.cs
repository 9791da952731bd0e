/*
 * Maps LcfLogIntegracaoFiscal to LCF_LOG_INTEGRACAO_FISCAL in LX_LCF. Each log row points to one
 * LcfIntegracaoFiscal through IdIntegracaoFiscal and is listed on it in LcfLogIntegracaoFiscals.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LcfLogIntegracaoFiscalMap : IEntityTypeConfiguration<LcfLogIntegracaoFiscal>
    {
        public void Configure(EntityTypeBuilder<LcfLogIntegracaoFiscal> builder)
        {
            builder.HasKey(e => e.IdLogIntegracaoFiscal)
                .HasName("XPK_LCF_LOG_INTEGRACAO_FISCAL");

            builder.ToTable("LCF_LOG_INTEGRACAO_FISCAL", "LX_LCF");

            // Fill factor 80 keeps about a fifth of each leaf page free for new log rows per
            // integration.
            builder.HasIndex(e => e.IdIntegracaoFiscal, "IX_ID_INTEGRACAO_FISCAL")
                .HasFillFactor(80);

            builder.Property(e => e.IdLogIntegracaoFiscal)
                .HasColumnName("ID_LOG_INTEGRACAO_FISCAL");
            builder.Property(e => e.DataCriacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_CRIACAO");
            builder.Property(e => e.IdIntegracaoFiscal).HasColumnName("ID_INTEGRACAO_FISCAL");
            // Log has no length limit and is non-Unicode, so it maps to unbounded varchar text.
            builder.Property(e => e.Log)
                .IsUnicode(false)
                .HasColumnName("LOG");

            // No OnDelete is given, so EF Core picks the delete behavior by convention. A required
            // IdIntegracaoFiscal cascades, and a nullable one is set to null on tracked logs.
            builder.HasOne(d => d.IdIntegracaoFiscalNavigation).WithMany(p => p.LcfLogIntegracaoFiscals)
                .HasForeignKey(d => d.IdIntegracaoFiscal)
                .HasConstraintName("FK_LCF_LOG_INTEGRACAO_FB1B4307");
        }
    }
}
