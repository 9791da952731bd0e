/*
 * Maps log entries of the fiscal integration of incoming fiscal notes to
 * LX_LNF.LNF_NOTA_FISCAL_ENTRADA_LOG_INTEGRACAO_FISCAL, with many rows per note linked by
 * IdNotaFiscalEntrada. Configure names the key, index, columns and foreign key to match the
 * database, then calls the partial hook.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public partial class LnfNotaFiscalEntradaLogIntegracaoFiscalMap : IEntityTypeConfiguration<LnfNotaFiscalEntradaLogIntegracaoFiscal>
    {
        public void Configure(EntityTypeBuilder<LnfNotaFiscalEntradaLogIntegracaoFiscal> builder)
        {
            builder.HasKey(e => e.IdLnfNotaFiscalEntradaLogIntegracaoFiscal)
                    .HasName("XPK_LNF_NOTA_FISCAL_ENTRADA_LOG_INTEGRACAO_FISCAL");

            builder.ToTable("LNF_NOTA_FISCAL_ENTRADA_LOG_INTEGRACAO_FISCAL", "LX_LNF");

            // The same index name appears on the fiscal integration table; SQL Server only
            // requires index names to be unique per table, so the two do not clash.
            builder.HasIndex(e => e.IdNotaFiscalEntrada, "IX_ID_NOTA_FISCAL_ENTRADA")
                    .HasFillFactor(80);

            builder.Property(e => e.IdLnfNotaFiscalEntradaLogIntegracaoFiscal).HasColumnName("ID_LNF_NOTA_FISCAL_ENTRADA_LOG_INTEGRACAO_FISCAL");

            builder.Property(e => e.DataCriacao)
                    .HasColumnType("datetime")
                    .HasColumnName("DATA_CRIACAO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdNotaFiscalEntrada).HasColumnName("ID_NOTA_FISCAL_ENTRADA");

            // No maximum length is set, so together with IsUnicode(false) the column maps to
            // varchar(max) and can hold long log text.
            builder.Property(e => e.Log)
                    .IsUnicode(false)
                    .HasColumnName("LOG");

            builder.HasOne(d => d.IdNotaFiscalEntradaNavigation)
                    .WithMany(p => p.LnfNotaFiscalEntradaLogIntegracaoFiscals)
                    .HasForeignKey(d => d.IdNotaFiscalEntrada)
                    .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_C21BB561");

            // Runs after every setting above, letting another part of this partial class change
            // them.
            OnConfigurePartial(builder);
        }
        partial void OnConfigurePartial(EntityTypeBuilder<LnfNotaFiscalEntradaLogIntegracaoFiscal> builder);
    }
}
