/*
 * Maps FinPagarCheque onto LX_FIN.FIN_PAGAR_CHEQUE for Entity Framework Core: the key, a block of
 * single-column indexes, one composite unique key, each listed column's SQL name and type, and
 * three many-to-one links whose navigation collections are all named FinPagarCheques. Configure
 * runs once when EF builds the model, and the column types set here decide how values are sent and
 * read, such as varchar for text and fixed-precision numeric for amounts and rates. Two columns
 * get server-side defaults that SQL Server fills when EF leaves them out of an insert.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinPagarChequeMap : IEntityTypeConfiguration<FinPagarCheque>
    {
        public void Configure(EntityTypeBuilder<FinPagarCheque> builder)
        {
            // The primary key constraint is named XPK_FIN_PAGAR_CHEQUE, so generated schema and
            // key-violation errors use that name instead of EF's PK_ convention.
            builder.HasKey(e => e.IdPagarCheque)
                .HasName("XPK_FIN_PAGAR_CHEQUE");

            builder.ToTable("FIN_PAGAR_CHEQUE", "LX_FIN");

            // These IX_ indexes each cover one Id column and set no fill factor, so SQL Server's
            // server-wide default applies to them.
            builder.HasIndex(e => e.IdContaCorrente, "IX_ID_CONTA_CORRENTE");

            builder.HasIndex(e => e.IdContaDespesa, "IX_ID_CONTA_DESPESA");

            builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO");

            builder.HasIndex(e => e.IdDocMovResumo, "IX_ID_DOC_MOV_RESUMO");

            builder.HasIndex(e => e.IdDocMovResumoCancelamento, "IX_ID_DOC_MOV_RESUMO_CANCELAMENTO");

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

            builder.HasIndex(e => e.IdFinAlineaCheque, "IX_ID_FIN_ALINEA_CHEQUE");

            builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

            builder.HasIndex(e => e.IdMatrizContabilPfj, "IX_ID_MATRIZ_CONTABIL_PFJ");

            builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR");

            builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

            builder.HasIndex(e => e.IdPfjFavorecido, "IX_ID_PFJ_FAVORECIDO");

            // One cheque number per bank account per branch and per IdBeltaro; saving a duplicate
            // combination throws a unique-key violation from SQL Server.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdFilialPfj, e.IdContaCorrente, e.NrCheque }, "XAK1FIN_PAGAR_CHEQUE")
                .IsUnique();

            // Because the names differ, EF treats this index and IX_ID_PFJ as two separate objects
            // on the same IdPfj column.
            builder.HasIndex(e => e.IdPfj, "XIE1FIN_PAGAR_CHEQUE");

            builder.HasIndex(e => e.NrCheque, "XIE2FIN_PAGAR_CHEQUE");

            builder.HasIndex(e => e.VencimentoReal, "XIE4FIN_PAGAR_CHEQUE");

            builder.HasIndex(e => e.Vencimento, "XIE6FIN_PAGAR_CHEQUE");

            builder.Property(e => e.IdPagarCheque)
                .HasColumnName("ID_PAGAR_CHEQUE");

            // numeric(12, 6) keeps six decimals and up to six integer digits, e.g. 123456.123456;
            // the ((1)) default is filled by SQL Server only when EF omits the column from the
            // INSERT, which it does while the property still holds its CLR default.
            builder.Property(e => e.CambioEmissao)
                .HasColumnType("numeric(12, 6)")
                .HasDefaultValueSql("((1))")
                .HasColumnName("CAMBIO_EMISSAO");

            // Unlike CambioEmissao this rate has no server default, so whatever the entity holds
            // is inserted as-is.
            builder.Property(e => e.CambioNegociado)
                .HasColumnType("numeric(12, 6)")
                .HasColumnName("CAMBIO_NEGOCIADO");

            builder.Property(e => e.Cmc7)
                .HasMaxLength(35)
                .IsUnicode(false)
                .HasColumnName("CMC7");

            // date columns drop the time of day, while DataDigitacaoUsuario and DataReferencia
            // keep it as datetime.
            builder.Property(e => e.DataAgendamento)
                .HasColumnType("date")
                .HasColumnName("DATA_AGENDAMENTO");

            builder.Property(e => e.DataDigitacaoUsuario)
                .HasColumnType("datetime")
                .HasColumnName("DATA_DIGITACAO_USUARIO");

            builder.Property(e => e.DataReferencia)
                .HasColumnType("datetime")
                .HasColumnName("DATA_REFERENCIA");

            // EF does not check these max lengths before saving; a longer string makes SQL Server
            // fail the statement with a truncation error.
            builder.Property(e => e.DescricaoOperacao)
                .HasMaxLength(600)
                .IsUnicode(false)
                .HasColumnName("DESCRICAO_OPERACAO");

            builder.Property(e => e.Emissao)
                .HasColumnType("date")
                .HasColumnName("EMISSAO");

            builder.Property(e => e.Favorecido)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("FAVORECIDO");

            builder.Property(e => e.FavorecidoAgencia)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("FAVORECIDO_AGENCIA");

            builder.Property(e => e.FavorecidoBanco)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("FAVORECIDO_BANCO");

            builder.Property(e => e.FavorecidoCnpjCpf)
                .HasMaxLength(14)
                .IsUnicode(false)
                .HasColumnName("FAVORECIDO_CNPJ_CPF");

            builder.Property(e => e.FavorecidoContaCorrente)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("FAVORECIDO_CONTA_CORRENTE");

            builder.Property(e => e.IdContaCorrente)
                .HasColumnName("ID_CONTA_CORRENTE");

            builder.Property(e => e.IdContaDespesa)
                .HasColumnName("ID_CONTA_DESPESA");

            builder.Property(e => e.IdDocMovResumo)
                .HasColumnName("ID_DOC_MOV_RESUMO");

            builder.Property(e => e.IdDocMovResumoCancelamento)
                .HasColumnName("ID_DOC_MOV_RESUMO_CANCELAMENTO");

            builder.Property(e => e.IdDocumentoTipo)
                .HasColumnName("ID_DOCUMENTO_TIPO");

            builder.Property(e => e.IdFilialPfj)
                .HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdFinAlineaCheque)
                .HasColumnName("ID_FIN_ALINEA_CHEQUE");

            builder.Property(e => e.IdMelravia)
                .HasColumnName("ID_MELRAVIA");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdMatrizContabilPfj)
                .HasColumnName("ID_MATRIZ_CONTABIL_PFJ");

            builder.Property(e => e.IdMoedaIndicador)
                .HasColumnName("ID_MOEDA_INDICADOR");

            builder.Property(e => e.IdPfj)
                .HasColumnName("ID_PFJ");

            builder.Property(e => e.IdPfjFavorecido)
                .HasColumnName("ID_PFJ_FAVORECIDO");

            builder.Property(e => e.IndicaAgendaPagamento)
                .HasColumnName("INDICA_AGENDA_PAGAMENTO");

            builder.Property(e => e.IndicaCancelado)
                .HasColumnName("INDICA_CANCELADO");

            // As with CambioEmissao, SQL Server supplies 1 when EF leaves this column out of the
            // insert.
            builder.Property(e => e.LxTipoIntegracao)
                .HasDefaultValueSql("((1))")
                .HasColumnName("LX_TIPO_INTEGRACAO");

            // IsRequired makes NR_CHEQUE NOT NULL, so a null number fails on insert; it is also
            // the last column of the XAK1FIN_PAGAR_CHEQUE unique key.
            builder.Property(e => e.NrCheque)
                .IsRequired()
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("NR_CHEQUE");

            builder.Property(e => e.NrDevolucoes)
                .HasColumnName("NR_DEVOLUCOES");

            builder.Property(e => e.Observacao)
                .HasMaxLength(600)
                .IsUnicode(false)
                .HasColumnName("OBSERVACAO");

            // numeric(14, 2) stores two decimals and at most twelve integer digits, so the largest
            // amount it holds is 999999999999.99.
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

            // Vencimento and VencimentoReal are both date-only and each has its own XIE index for
            // range lookups.
            builder.Property(e => e.Vencimento)
                .HasColumnType("date")
                .HasColumnName("VENCIMENTO");

            builder.Property(e => e.VencimentoReal)
                .HasColumnType("date")
                .HasColumnName("VENCIMENTO_REAL");

            // ClientSetNull creates the database constraint without cascade; when an account is
            // deleted, EF nulls IdContaCorrente only on cheques it is tracking, and SQL Server
            // rejects the delete while untracked cheques still reference it.
            builder.HasOne(d => d.IdContaCorrenteNavigation)
                .WithMany(p => p.FinPagarCheques)
                .HasForeignKey(d => d.IdContaCorrente)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FIN_PAGAR_CHEQUE_A9E115DF");

            // No OnDelete is set, so EF uses cascade when IdContaDespesa is non-nullable and
            // ClientSetNull when it is nullable; the same rule holds for the IdFinAlineaCheque
            // link below.
            builder.HasOne(d => d.IdContaDespesaNavigation)
                .WithMany(p => p.FinPagarCheques)
                .HasForeignKey(d => d.IdContaDespesa)
                .HasConstraintName("FK_FIN_PAGAR_CHEQUE_86BF844F");

            builder.HasOne(d => d.IdFinAlineaChequeNavigation)
                .WithMany(p => p.FinPagarCheques)
                .HasForeignKey(d => d.IdFinAlineaCheque)
                .HasConstraintName("FK_FIN_PAGAR_CHEQUE_93F996CF");
        }
    }
}
