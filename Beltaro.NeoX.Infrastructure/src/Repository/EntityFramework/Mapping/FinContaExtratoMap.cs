/*
 * Maps bank statement lines onto LX_FIN.FIN_CONTA_EXTRATO. Each row holds a movement date,
 * separate credit and debit amounts, a history text, and a status and note. IdContaExtratoArquivo
 * and IdContaFinanceira are mapped as plain columns only, with no navigation or foreign key
 * configured for them here.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinContaExtratoMap : IEntityTypeConfiguration<FinContaExtrato>
{
    public void Configure(EntityTypeBuilder<FinContaExtrato> builder)
    {
        builder.HasKey(e => e.IdContaExtrato).HasName("PK_ID_CONTA_EXTRATO");

        builder.ToTable("FIN_CONTA_EXTRATO", "LX_FIN");

        // This index covers the key column with fill factor 80, so each leaf page keeps about 20%
        // free space after a build or rebuild.
        builder.HasIndex(e => e.IdContaExtrato, "IX_ID_CONTA_EXTRATO")
            .HasFillFactor(80);

        builder.Property(e => e.IdContaExtrato).HasColumnName("ID_CONTA_EXTRATO");
        builder.Property(e => e.CodigoTransacao)
            .HasMaxLength(300)
            .IsUnicode(false)
            .HasColumnName("CODIGO_TRANSACAO");
        // Credit and debit are separate numeric(14, 2) columns, and each holds at most
        // 999999999999.99.
        builder.Property(e => e.Credito).HasColumnType("numeric(14, 2)").HasColumnName("CREDITO");
        // datetime keeps time in steps of about 3.33 ms, so a DateTime ending in .002 seconds
        // comes back as .003.
        builder.Property(e => e.DataMov).HasColumnType("datetime").HasColumnName("DATA_MOV");
        builder.Property(e => e.Debito).HasColumnType("numeric(14, 2)").HasColumnName("DEBITO");
        builder.Property(e => e.Historico)
            .HasMaxLength(500)
            .IsUnicode(false)
            .HasColumnName("HISTORICO");
        builder.Property(e => e.IdContaExtratoArquivo).HasColumnName("ID_CONTA_EXTRATO_ARQUIVO");
        builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.LxStatusExtrato).HasColumnName("LX_STATUS_EXTRATO");
        builder.Property(e => e.ObservacaoConciliacao)
            .HasMaxLength(1000)
            .IsUnicode(false)
            .HasColumnName("OBSERVACAO_CONCILIACAO");
    }

}
