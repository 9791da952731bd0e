/*
 * Maps the FinContaMov entity onto the LX_FIN.FIN_CONTA_MOV table for Entity Framework Core. It
 * sets the key, thirteen single-column indexes, column names and SQL types, one database default
 * and two relationships. EF Core calls Configure while it builds the model, and queries and
 * migrations then use that model. Each name given explicitly here must match the existing database
 * objects, because EF would otherwise derive its own conventional names.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinContaMovMap : IEntityTypeConfiguration<FinContaMov>
    {
        /// <summary> Configuração do mapeamento da entidade. </summary>
        /// <param name="builder"> Construtor da entidade. </param>
        public void Configure(EntityTypeBuilder<FinContaMov> builder)
        {
            // Gives the primary key constraint its database name instead of the PK_ name EF would
            // derive from the table.
            builder.HasKey(e => e.IdContaMov).HasName("XPK_FIN_CONTA_MOV");

            // The second argument is the schema; without it the table would resolve to the
            // context's default schema.
            builder.ToTable("FIN_CONTA_MOV", "LX_FIN");

            // Every index here is non-unique on one column. Fill factor is the percentage of each
            // leaf page SQL Server fills when the index is built or rebuilt, so 80 leaves 20% free
            // for later inserts, while the 95 used below leaves 5%.
            builder.HasIndex(e => e.IdCentroResultado, "IX_ID_CENTRO_RESULTADO").HasFillFactor(80);

            builder.HasIndex(e => e.IdContaDespesaReceita, "IX_ID_CONTA_DESPESA_RECEITA").HasFillFactor(95);

            builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA").HasFillFactor(95);

            builder.HasIndex(e => e.IdDocMovResumo, "IX_ID_DOC_MOV_RESUMO").HasFillFactor(95);

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ").HasFillFactor(95);

            builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA").HasFillFactor(95);

            builder.HasIndex(e => e.IdMatrizContabilPfj, "IX_ID_MATRIZ_CONTABIL_PFJ").HasFillFactor(95);

            builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR").HasFillFactor(95);

            builder.HasIndex(e => e.IdOperacao, "IX_ID_OPERACAO").HasFillFactor(95);

            builder.HasIndex(e => e.IdOperacaoFinalidadeOrigem, "IX_ID_OPERACAO_FINALIDADE_ORIGEM").HasFillFactor(95);

            builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ").HasFillFactor(95);

            builder.HasIndex(e => e.IdTipoValor, "IX_ID_TIPO_VALOR").HasFillFactor(95);

            builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO").HasFillFactor(95);

            // These mappings rename columns and pin SQL types. Strings marked IsUnicode(false)
            // with a max length become varchar(n), so HISTORICO holds at most 250 single-byte
            // characters and SQL Server rejects longer values on save.
            builder.Property(e => e.IdContaMov).HasColumnName("ID_CONTA_MOV");
            builder.Property(e => e.AgenciaFavorecido).HasMaxLength(10).IsUnicode(false).HasColumnName("AGENCIA_FAVORECIDO");
            builder.Property(e => e.BancoFavorecido).HasMaxLength(5).IsUnicode(false).HasColumnName("BANCO_FAVORECIDO");
            // numeric(12, 6) keeps 6 integer and 6 decimal digits, so the largest rate that fits
            // is 999999.999999.
            builder.Property(e => e.CambioMov).HasColumnType("numeric(12, 6)").HasColumnName("CAMBIO_MOV");
            builder.Property(e => e.CnpjCpfFavorecido).HasMaxLength(14).IsUnicode(false).HasColumnName("CNPJ_CPF_FAVORECIDO");
            builder.Property(e => e.ContaFavorecido).HasMaxLength(20).IsUnicode(false).HasColumnName("CONTA_FAVORECIDO");
            // numeric(14, 2) allows 12 integer digits and 2 decimals, so the largest amount is
            // 999999999999.99; the four debit and credit columns share this type.
            builder.Property(e => e.CreditoMov).HasColumnType("numeric(14, 2)").HasColumnName("CREDITO_MOV");
            builder.Property(e => e.CreditoMovPadrao).HasColumnType("numeric(14, 2)").HasColumnName("CREDITO_MOV_PADRAO");
            // datetime stores no offset and rounds the time to steps of about 3 milliseconds, so a
            // DateTime read back can differ slightly from the one saved.
            builder.Property(e => e.DataConciliado).HasColumnType("datetime").HasColumnName("DATA_CONCILIADO");
            builder.Property(e => e.DataConferido).HasColumnType("datetime").HasColumnName("DATA_CONFERIDO");
            builder.Property(e => e.DataMov).HasColumnType("datetime").HasColumnName("DATA_MOV");
            builder.Property(e => e.DataReferencia).HasColumnType("datetime").HasColumnName("DATA_REFERENCIA");
            builder.Property(e => e.DebitoMov).HasColumnType("numeric(14, 2)").HasColumnName("DEBITO_MOV");
            builder.Property(e => e.DebitoMovPadrao).HasColumnType("numeric(14, 2)").HasColumnName("DEBITO_MOV_PADRAO");
            builder.Property(e => e.ExIdDocumentoLojaOrigem).HasColumnName("EX_ID_DOCUMENTO_LOJA_ORIGEM");
            builder.Property(e => e.Fatura).HasMaxLength(15).IsUnicode(false).HasColumnName("FATURA");
            builder.Property(e => e.Historico).HasMaxLength(250).IsUnicode(false).HasColumnName("HISTORICO");
            builder.Property(e => e.IdCentroResultado).HasColumnName("ID_CENTRO_RESULTADO");
            builder.Property(e => e.IdContaDespesaReceita).HasColumnName("ID_CONTA_DESPESA_RECEITA");
            builder.Property(e => e.IdContaExtrato).HasColumnName("ID_CONTA_EXTRATO");
            builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
            builder.Property(e => e.IdDocMovResumo).HasColumnName("ID_DOC_MOV_RESUMO");
            builder.Property(e => e.IdDocumentoOrigem).HasColumnName("ID_DOCUMENTO_ORIGEM");
            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
            builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdMatrizContabilPfj).HasColumnName("ID_MATRIZ_CONTABIL_PFJ");
            builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");
            builder.Property(e => e.IdOperacao).HasColumnName("ID_OPERACAO");
            builder.Property(e => e.IdOperacaoFinalidadeOrigem).HasColumnName("ID_OPERACAO_FINALIDADE_ORIGEM");
            builder.Property(e => e.IdPfj).HasColumnName("ID_PFJ");
            builder.Property(e => e.IdTipoValor).HasColumnName("ID_TIPO_VALOR");
            builder.Property(e => e.IndicaConciliado).HasColumnName("INDICA_CONCILIADO");
            builder.Property(e => e.IndicaConferido).HasColumnName("INDICA_CONFERIDO");
            builder.Property(e => e.IndicaMovCaixaLoja).HasColumnName("INDICA_MOV_CAIXA_LOJA");
            builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");
            // With a SQL default, EF leaves this column out of the INSERT when the property holds
            // its CLR default, and the database then stores 1. This means that default value
            // itself cannot be inserted explicitly.
            builder.Property(e => e.LxTipoIntegracao).HasDefaultValueSql("((1))").HasColumnName("LX_TIPO_INTEGRACAO");
            builder.Property(e => e.LxTipoReceitaDespesa).HasColumnName("LX_TIPO_RECEITA_DESPESA");
            builder.Property(e => e.NomeFavorecido).HasMaxLength(60).IsUnicode(false).HasColumnName("NOME_FAVORECIDO");
            builder.Property(e => e.NumeroAtendimento).HasMaxLength(12).IsUnicode(false).HasColumnName("NUMERO_ATENDIMENTO");
            builder.Property(e => e.OperacaoCaixaCorrente).HasMaxLength(2).IsUnicode(false).HasColumnName("OPERACAO_CAIXA_CORRENTE");
            builder.Property(e => e.Serie).HasMaxLength(3).IsUnicode(false).HasColumnName("SERIE");

            // No OnDelete is given, so EF's convention applies: Cascade if IdContaDespesaReceita
            // is required, ClientSetNull if it is nullable.
            builder.HasOne(d => d.IdContaDespesaReceitaNavigation).WithMany(p => p.FinContaMovIdContaDespesaReceitaNavigations)
                .HasForeignKey(d => d.IdContaDespesaReceita)
                .HasConstraintName("FK_FIN_CONTA_MOV_47236097");

            // ClientSetNull gives the database constraint no cascade action. When a principal is
            // deleted, EF nulls IdContaFinanceira only on dependents it is tracking, so dependent
            // rows that were never loaded make the delete fail in the database.
            builder.HasOne(d => d.IdContaFinanceiraNavigation).WithMany(p => p.FinContaMovIdContaFinanceiraNavigations)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasForeignKey(d => d.IdContaFinanceira)
                .HasConstraintName("FK_FIN_CONTA_MOV_3C904678");
        }
    }
}
