/*
 * Maps LjvLogIntegracaoFiscal onto LJV_LOG_INTEGRACAO_FISCAL in schema LX_LJV: log text per
 * IdIntegracaoFiscal, a named key, an index and one link to the integration parent.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvLogIntegracaoFiscalMap : IEntityTypeConfiguration<LjvLogIntegracaoFiscal>
    {
        public void Configure(EntityTypeBuilder<LjvLogIntegracaoFiscal> builder)
        {
            builder.HasKey(e => e.IdLogIntegracaoFiscal)
                .HasName("XPK_LJV_LOG_INTEGRACAO_FISCAL");

            builder.ToTable("LJV_LOG_INTEGRACAO_FISCAL", "LX_LJV");

            // HasFillFactor(80) leaves about a fifth of each index page free when SQL Server
            // builds the index.
            builder.HasIndex(e => e.IdIntegracaoFiscal, "IX_ID_INTEGRACAO_FISCAL")
                .HasFillFactor(80);

            // With no ValueGeneratedNever, EF Core's key convention applies, and a numeric key is
            // treated as generated on add.
            builder.Property(e => e.IdLogIntegracaoFiscal)
                .HasColumnName("ID_LOG_INTEGRACAO_FISCAL");

            builder.Property(e => e.DataCriacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_CRIACAO");

            builder.Property(e => e.IdIntegracaoFiscal)
                .HasColumnName("ID_INTEGRACAO_FISCAL");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.Log)
                .IsUnicode(false)
                .HasColumnName("LOG");

            builder.HasOne(d => d.IdIntegracaoFiscalNavigation)
                .WithMany(p => p.LjvLogIntegracaoFiscals)
                .HasForeignKey(d => d.IdIntegracaoFiscal)
                .HasConstraintName("FK_LJV_LOG_INTEGRACAO_747D5B3B");
        }
    }
}
