/*
 * Configures how Entity Framework Core maps the cheque-receivable entity to table
 * FIN_RECEBER_CHEQUE in schema LX_FIN. Configure runs once per model build. It sets the primary
 * key and the indexes, then each property's column name, SQL type, length and database default,
 * and ends with three foreign-key relationships. Nothing here runs per query: it only shapes the
 * model that EF Core uses for SQL generation and migrations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinReceberChequeMap : IEntityTypeConfiguration<FinReceberCheque>
{
    public void Configure(EntityTypeBuilder<FinReceberCheque> builder)
    {
        // The key name, like the index and constraint names below, only appears in migration DDL;
        // a different name would make a migration drop and recreate the constraint.
        builder.HasKey(e => e.IdReceberCheque).HasName("XPK_FIN_RECEBER_CHEQUE");

        builder.ToTable("FIN_RECEBER_CHEQUE", "LX_FIN");

        // Explicit names keep these indexes matching the database's existing objects, so a model
        // diff does not rename them.
        builder.HasIndex(e => e.IdDocMovResumoCancelado, "IX_FK__FK_FIN_RECEBER_CHEQUE_89E468D7");

        builder.HasIndex(e => e.IdContaCorrenteDeposito, "IX_ID_CONTA_CORRENTE_DEPOSITO");

        builder.HasIndex(e => e.IdContaReceita, "IX_ID_CONTA_RECEITA");

        builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO");

        builder.HasIndex(e => e.IdDocMovResumo, "IX_ID_DOC_MOV_RESUMO");

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        builder.HasIndex(e => e.IdFinAlineaCheque, "IX_ID_FIN_ALINEA_CHEQUE");

        builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

        builder.HasIndex(e => e.IdMatrizContabilPfj, "IX_ID_MATRIZ_CONTABIL_PFJ");

        builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR");

        builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

        builder.HasIndex(e => e.IdPfjSacado, "IX_ID_PFJ_SACADO");

        builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO");

        // Unique per IdBeltaro plus number, bank, branch and account: saving a second cheque with
        // the same five values fails in the database, so a repeated cheque must be detected before
        // SaveChanges.
        builder.HasIndex(e => new { e.IdBeltaro, e.NrCheque, e.ChequeBanco, e.ChequeAgencia, e.ChequeContaCorrente }, "XAK1FIN_RECEBER_CHEQUE").IsUnique();

        builder.HasIndex(e => e.IdPfj, "XIE1FIN_RECEBER_CHEQUE");

        builder.HasIndex(e => e.NrCheque, "XIE2FIN_RECEBER_CHEQUE");

        // This composite index is ordered bank, branch, account, so it serves filters on
        // ChequeBanco alone or on its leading columns together, not on ChequeAgencia alone.
        builder.HasIndex(e => new { e.ChequeBanco, e.ChequeAgencia, e.ChequeContaCorrente }, "XIE3FIN_RECEBER_CHEQUE");

        builder.HasIndex(e => e.VencimentoReal, "XIE4FIN_RECEBER_CHEQUE");

        builder.HasIndex(e => e.Vencimento, "XIE6FIN_RECEBER_CHEQUE");

        builder.Property(e => e.IdReceberCheque).HasColumnName("ID_RECEBER_CHEQUE");
        // EF Core leaves a property with a store default out of the INSERT while it holds its CLR
        // default (0 for a non-nullable decimal, null for a nullable one). The row then gets 1, so
        // an explicit 0 in a non-nullable property is stored as 1.
        builder.Property(e => e.CambioEmissao)
            .HasDefaultValueSql("((1))")
            .HasColumnType("numeric(12, 6)")
            .HasColumnName("CAMBIO_EMISSAO");
        builder.Property(e => e.CambioNegociado)
            .HasColumnType("numeric(12, 6)")
            .HasColumnName("CAMBIO_NEGOCIADO");
        // Required, at most 6 non-Unicode characters. EF Core does not check the length itself, so
        // a longer value is only rejected when the database receives it.
        builder.Property(e => e.ChequeAgencia)
            .IsRequired()
            .HasMaxLength(6)
            .IsUnicode(false)
            .HasColumnName("CHEQUE_AGENCIA");
        builder.Property(e => e.ChequeBanco)
            .IsRequired()
            .HasMaxLength(4)
            .IsUnicode(false)
            .HasColumnName("CHEQUE_BANCO");
        builder.Property(e => e.ChequeContaCorrente)
            .IsRequired()
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("CHEQUE_CONTA_CORRENTE");
        builder.Property(e => e.Cmc7)
            .HasMaxLength(35)
            .IsUnicode(false)
            .HasColumnName("CMC7");
        // The date type stores no time of day, so any time part of the value is lost on save.
        builder.Property(e => e.DataAgendamento)
            .HasColumnType("date")
            .HasColumnName("DATA_AGENDAMENTO");
        // Unlike the date columns, datetime keeps the time of day.
        builder.Property(e => e.DataConciliado)
            .HasColumnType("datetime")
            .HasColumnName("DATA_CONCILIADO");
        builder.Property(e => e.DataDigitacaoUsuario)
            .HasColumnType("datetime")
            .HasColumnName("DATA_DIGITACAO_USUARIO");
        builder.Property(e => e.DataReferencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_REFERENCIA");
        builder.Property(e => e.DescricaoOperacao)
            .HasMaxLength(600)
            .IsUnicode(false)
            .HasColumnName("DESCRICAO_OPERACAO");
        builder.Property(e => e.Emissao)
            .HasColumnType("date")
            .HasColumnName("EMISSAO");
        builder.Property(e => e.ExIdDocumentoLojaOrigem).HasColumnName("EX_ID_DOCUMENTO_LOJA_ORIGEM");
        builder.Property(e => e.IdContaCorrenteDeposito).HasColumnName("ID_CONTA_CORRENTE_DEPOSITO");
        builder.Property(e => e.IdContaReceita).HasColumnName("ID_CONTA_RECEITA");
        builder.Property(e => e.IdDocMovResumo).HasColumnName("ID_DOC_MOV_RESUMO");
        builder.Property(e => e.IdDocMovResumoCancelado).HasColumnName("ID_DOC_MOV_RESUMO_CANCELADO");
        builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdFinAlineaCheque).HasColumnName("ID_FIN_ALINEA_CHEQUE");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdMatrizContabilPfj).HasColumnName("ID_MATRIZ_CONTABIL_PFJ");
        builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");
        builder.Property(e => e.IdPfj).HasColumnName("ID_PFJ");
        builder.Property(e => e.IdPfjSacado).HasColumnName("ID_PFJ_SACADO");
        builder.Property(e => e.IndicaAgendaPagamento).HasColumnName("INDICA_AGENDA_PAGAMENTO");
        builder.Property(e => e.IndicaCancelado).HasColumnName("INDICA_CANCELADO");
        builder.Property(e => e.IndicaConciliado).HasColumnName("INDICA_CONCILIADO");
        builder.Property(e => e.IndicaSacado)
            .HasDefaultValueSql("((0))")
            .HasColumnName("INDICA_SACADO");
        builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");
        // Same default rule as CambioEmissao: if the property is a non-nullable number, 0 is not
        // sent and the row receives 1.
        builder.Property(e => e.LxTipoIntegracao)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_TIPO_INTEGRACAO");
        // NrCheque is one of the five columns in the unique XAK1 index, so it must fit 10
        // characters and cannot be null.
        builder.Property(e => e.NrCheque)
            .IsRequired()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("NR_CHEQUE");
        builder.Property(e => e.NrDevolucoes).HasColumnName("NR_DEVOLUCOES");
        builder.Property(e => e.NumeroAtendimento)
            .HasMaxLength(12)
            .IsUnicode(false)
            .HasColumnName("NUMERO_ATENDIMENTO");
        builder.Property(e => e.NumeroBordero)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("NUMERO_BORDERO");
        builder.Property(e => e.Observacao)
            .HasMaxLength(600)
            .IsUnicode(false)
            .HasColumnName("OBSERVACAO");
        // numeric(14, 2) allows twelve integer digits and two decimals, so the largest amount is
        // 999999999999.99.
        builder.Property(e => e.TotalValorMov)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("TOTAL_VALOR_MOV");
        builder.Property(e => e.TotalValorMovPadrao)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("TOTAL_VALOR_MOV_PADRAO");
        builder.Property(e => e.ValorEmAberto)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_EM_ABERTO");
        builder.Property(e => e.ValorOriginal)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_ORIGINAL");
        builder.Property(e => e.ValorOriginalPadrao)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_ORIGINAL_PADRAO");
        builder.Property(e => e.Vencimento)
            .HasColumnType("date")
            .HasColumnName("VENCIMENTO");
        builder.Property(e => e.VencimentoReal)
            .HasColumnType("date")
            .HasColumnName("VENCIMENTO_REAL");

        // No IsRequired is set on these relationships, so whether each one is required follows the
        // nullability of its foreign-key property, and so does the default delete behaviour. The
        // other Id columns indexed above get no navigation in this method.
        builder.HasOne(d => d.IdContaCorrenteDepositoNavigation).WithMany(p => p.FinReceberCheques).HasForeignKey(d => d.IdContaCorrenteDeposito).HasConstraintName("FK_FIN_RECEBER_CHEQUE_04DCD784");
        builder.HasOne(d => d.IdContaReceitaNavigation).WithMany(p => p.FinReceberCheques).HasForeignKey(d => d.IdContaReceita).HasConstraintName("FK_FIN_RECEBER_CHEQUE_E381195B");
        // IdFinAlineaCheque both has its own IX index and is the key of this relationship. Its
        // constraint name, like the two above, only matters for migration DDL.
        builder.HasOne(d => d.IdFinAlineaChequeNavigation).WithMany(p => p.FinReceberCheques).HasForeignKey(d => d.IdFinAlineaCheque).HasConstraintName("FK_FIN_RECEBER_CHEQUE_4D1D9AB1");
    }
}
