/*
 * Maps CrmProcessamentoRfv onto table CRM_PROCESSAMENTO_RFV in schema LX_CRM for Entity Framework
 * Core. Each row records a movement window from DataMovimentoIni to DataMovimentoFim, the start
 * and end times of the processing itself, and three Indica flags.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmProcessamentoRfvMap : IEntityTypeConfiguration<CrmProcessamentoRfv>
    {
        public void Configure(EntityTypeBuilder<CrmProcessamentoRfv> builder)
        {
            builder.HasKey(e => e.IdProcessoRfv)
                .HasName("XPK_CRM_PROCESSAMENTO_RFV");

            builder.ToTable("CRM_PROCESSAMENTO_RFV", "LX_CRM");

            // Unique per IdBeltaro and start date: a second run for the same tenant and window
            // start fails on insert, so reruns must update or remove the earlier row.
            builder.HasIndex(e => new { e.IdBeltaro, e.DataMovimentoIni }, "XAK1_ONF_PROCESSAMENTO_RFV")
                .IsUnique();

            builder.Property(e => e.IdProcessoRfv).HasColumnName("ID_PROCESSO_RFV");

            // All four dates are stored as datetime. On SQL Server that type keeps time only to
            // about three milliseconds, so a saved DateTime can read back slightly rounded and
            // exact tick comparisons can fail.
            builder.Property(e => e.DataMovimentoFim)
                .HasColumnType("datetime")
                .HasColumnName("DATA_MOVIMENTO_FIM");

            builder.Property(e => e.DataMovimentoIni)
                .HasColumnType("datetime")
                .HasColumnName("DATA_MOVIMENTO_INI");

            builder.Property(e => e.FinalProcessamento)
                .HasColumnType("datetime")
                .HasColumnName("FINAL_PROCESSAMENTO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // Only the column names of the Indica flags are mapped, so each flag takes EF Core's
            // default column type for its property type.
            builder.Property(e => e.IndicaFimDeMes).HasColumnName("INDICA_FIM_DE_MES");

            builder.Property(e => e.IndicaProcessamentoAtual).HasColumnName("INDICA_PROCESSAMENTO_ATUAL");

            builder.Property(e => e.IndicaUltimoMovimentoAno).HasColumnName("INDICA_ULTIMO_MOVIMENTO_ANO");

            builder.Property(e => e.InicioProcessamento)
                .HasColumnType("datetime")
                .HasColumnName("INICIO_PROCESSAMENTO");
        }
    }
}
