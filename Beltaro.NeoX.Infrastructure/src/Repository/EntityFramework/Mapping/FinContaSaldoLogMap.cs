/*
 * Maps the FinContaSaldoLog entity onto the LX_FIN.FIN_CONTA_SALDO_LOG table for Entity Framework
 * Core, setting only the key, column names and SQL types. This configuration declares no indexes
 * or relationships, so IdContaFinanceira and IdDocMov are mapped here only as columns.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinContaSaldoLogMap : IEntityTypeConfiguration<FinContaSaldoLog>
    {
        /// <summary> Configuração do mapeamento da entidade. </summary>
        /// <param name="builder"> Construtor da entidade. </param>
        public void Configure(EntityTypeBuilder<FinContaSaldoLog> builder)
        {
            // The constraint name is only an identifier and must match the existing key; it is
            // independent of the table's schema.
            builder.HasKey(e => e.IdContaSaldoLog).HasName("PK_dbo.FIN_CONTA_SALDO_LOG");

            builder.ToTable("FIN_CONTA_SALDO_LOG", "LX_FIN");

            builder.Property(e => e.IdContaSaldoLog).HasColumnName("ID_CONTA_SALDO_LOG");
            // Credit, debit and difference amounts all use numeric(14, 2), so each holds up to
            // 999999999999.99.
            builder.Property(e => e.CreditoMovContas).HasColumnType("numeric(14, 2)").HasColumnName("CREDITO_MOV_CONTAS");
            builder.Property(e => e.CreditoMovSaldo).HasColumnType("numeric(14, 2)").HasColumnName("CREDITO_MOV_SALDO");
            builder.Property(e => e.DataAlteracao).HasColumnType("datetime").HasColumnName("DATA_ALTERACAO");
            // date keeps only the day, unlike the datetime of DATA_ALTERACAO, so any time part of
            // DataSaldo is dropped on save.
            builder.Property(e => e.DataSaldo).HasColumnType("date").HasColumnName("DATA_SALDO");
            builder.Property(e => e.DebitoMovContas).HasColumnType("numeric(14, 2)").HasColumnName("DEBITO_MOV_CONTAS");
            builder.Property(e => e.DebitoMovSaldo).HasColumnType("numeric(14, 2)").HasColumnName("DEBITO_MOV_SALDO");
            builder.Property(e => e.DiferencaCredito).HasColumnType("numeric(14, 2)").HasColumnName("DIFERENCA_CREDITO");
            builder.Property(e => e.DiferencaDebito).HasColumnType("numeric(14, 2)").HasColumnName("DIFERENCA_DEBITO");
            builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
            builder.Property(e => e.IdDocMov).HasColumnName("ID_DOC_MOV");
            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        }
    }
}
