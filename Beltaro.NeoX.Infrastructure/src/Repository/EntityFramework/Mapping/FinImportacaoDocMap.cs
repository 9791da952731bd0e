/*
 * Maps the FinImportacaoDoc entity onto table FIN_IMPORTACAO_DOC in schema LX_FIN for Entity
 * Framework Core. EF Core calls Configure while it builds the model. The calls set the primary
 * key, nine named indexes, column names and SQL types, lengths, three database defaults and five
 * foreign-key relationships. The model that results drives queries, inserts and any schema EF
 * generates for this table.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// Holds no state: the whole mapping lives in Configure, so it can be applied once per model
    /// build.
    /// </summary>
    public class FinImportacaoDocMap
        : IEntityTypeConfiguration<FinImportacaoDoc>
    {
        public void Configure(EntityTypeBuilder<FinImportacaoDoc> builder)
        {
            // The key name only matters when EF creates or compares the schema; queries go by the
            // key property alone.
            builder.HasKey(e => e.IdImportacaoDoc)
            .HasName("XPK_FIN_IMPORTACAO_DOC");

            builder.ToTable("FIN_IMPORTACAO_DOC", "LX_FIN");

            // Each index gets an explicit name so a generated schema matches the existing one;
            // foreign-key columns such as IdDocMovResumo and IdDocumento get no index here.
            builder.HasIndex(e => e.IdCodTefBandeira, "IX_ID_COD_TEF_BANDEIRA");

            builder.HasIndex(e => e.IdContaCaixaCorrente, "IX_ID_CONTA_CAIXA_CORRENTE");

            builder.HasIndex(e => e.IdContaReceitaDespesa, "IX_ID_CONTA_RECEITA_DESPESA");

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

            builder.HasIndex(e => e.IdFinAlineaCheque, "IX_ID_FIN_ALINEA_CHEQUE");

            builder.HasIndex(e => e.IdImportacao, "IX_ID_IMPORTACAO");

            builder.HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE");

            builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

            builder.HasIndex(e => e.LxCodTefRede, "IX_LX_COD_TEF_REDE");

            // Properties that only get a column name take their SQL type and nullability from the
            // CLR property by convention.
            builder.Property(e => e.IdImportacaoDoc).HasColumnName("ID_IMPORTACAO_DOC");

            // IsUnicode(false) with HasMaxLength makes SQL Server use varchar(n) instead of
            // nvarchar; for example, AGENCIA becomes varchar(6).
            builder.Property(e => e.Agencia)
                .HasMaxLength(6)
                .IsUnicode(false)
                .HasColumnName("AGENCIA");

            builder.Property(e => e.Banco)
                .HasMaxLength(4)
                .IsUnicode(false)
                .HasColumnName("BANCO");

            builder.Property(e => e.Cmc7)
                .HasMaxLength(35)
                .IsUnicode(false)
                .HasColumnName("CMC7");

            // IsRequired makes the column NOT NULL, so a null CNPJ reaches the database and fails
            // there on SaveChanges.
            builder.Property(e => e.CnpjCpfPfj)
                .IsRequired()
                .HasMaxLength(14)
                .IsUnicode(false)
                .HasColumnName("CNPJ_CPF_PFJ");

            builder.Property(e => e.CnpjFilial)
                .IsRequired()
                .HasMaxLength(14)
                .IsUnicode(false)
                .HasColumnName("CNPJ_FILIAL");

            builder.Property(e => e.CodigoBarra)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("CODIGO_BARRA");

            // The SQL Server datetime type has lower precision than datetime2 (steps of about 3
            // ms) and starts at the year 1753, so values can shift slightly when they are stored.
            builder.Property(e => e.DataReferencia)
                .HasColumnType("datetime")
                .HasColumnName("DATA_REFERENCIA");

            builder.Property(e => e.DataVencimentoDesconto)
                .HasColumnType("datetime")
                .HasColumnName("DATA_VENCIMENTO_DESCONTO");

            builder.Property(e => e.DiasProrrogados).HasColumnName("DIAS_PRORROGADOS");

            // Documento is one of six required text columns; the others stay nullable.
            builder.Property(e => e.Documento)
                .IsRequired()
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("DOCUMENTO");

            builder.Property(e => e.Emissao)
                .HasColumnType("datetime")
                .HasColumnName("EMISSAO");

            builder.Property(e => e.FavorecidoSacadoCnpjCpf)
                .HasMaxLength(14)
                .IsUnicode(false)
                .HasColumnName("FAVORECIDO_SACADO_CNPJ_CPF");

            builder.Property(e => e.FavorecidoSacadoNome)
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("FAVORECIDO_SACADO_NOME");

            builder.Property(e => e.FavorecidoSacadoNrAgencia)
                .HasMaxLength(6)
                .IsUnicode(false)
                .HasColumnName("FAVORECIDO_SACADO_NR_AGENCIA");

            builder.Property(e => e.FavorecidoSacadoNrBanco)
                .HasMaxLength(4)
                .IsUnicode(false)
                .HasColumnName("FAVORECIDO_SACADO_NR_BANCO");

            builder.Property(e => e.FavorecidoSacadoNrContaCorrente)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("FAVORECIDO_SACADO_NR_CONTA_CORRENTE");

            // IsFixedLength with length 5 and non-Unicode gives char(5), so shorter codes are
            // padded with trailing spaces. The principal key in the bandeira relationship below
            // must use the same type.
            builder.Property(e => e.IdCodTefBandeira)
                .IsFixedLength()
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("ID_COD_TEF_BANDEIRA");

            // These plain Id columns carry no relationship in this method; only the five
            // configured at the end become navigations.
            builder.Property(e => e.IdContaCaixaCorrente).HasColumnName("ID_CONTA_CAIXA_CORRENTE");

            builder.Property(e => e.IdContaReceitaDespesa).HasColumnName("ID_CONTA_RECEITA_DESPESA");

            builder.Property(e => e.IdDocMovResumo).HasColumnName("ID_DOC_MOV_RESUMO");

            builder.Property(e => e.IdDocMovResumoBaixa).HasColumnName("ID_DOC_MOV_RESUMO_BAIXA");

            builder.Property(e => e.IdDocumento).HasColumnName("ID_DOCUMENTO");

            builder.Property(e => e.IdDocumentoMov).HasColumnName("ID_DOCUMENTO_MOV");

            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdFinAlineaCheque).HasColumnName("ID_FIN_ALINEA_CHEQUE");

            builder.Property(e => e.IdImportacao).HasColumnName("ID_IMPORTACAO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdOperacaoFinalidade).HasColumnName("ID_OPERACAO_FINALIDADE");

            builder.Property(e => e.IdPfj).HasColumnName("ID_PFJ");

            // Unlike the TEF codes, this one-character flag stays variable-length varchar(1).
            builder.Property(e => e.IndicaTef)
                .HasMaxLength(1)
                .IsUnicode(false)
                .HasColumnName("INDICA_TEF");

            // Uses the same char(5) layout as IdCodTefBandeira and has its own index, but no
            // relationship is configured for it here.
            builder.Property(e => e.LxCodTefRede)
                .IsFixedLength()
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("LX_COD_TEF_REDE");

            // When the property still holds its CLR default at insert, EF leaves the column out
            // and the database supplies 1. A non-nullable int set to 0 on purpose would therefore
            // be stored as 1.
            builder.Property(e => e.LxPgto)
                .HasDefaultValueSql("((1))")
                .HasColumnName("LX_PGTO");

            builder.Property(e => e.LxStatusImportacao).HasColumnName("LX_STATUS_IMPORTACAO");

            builder.Property(e => e.LxTipoDoc)
                .HasDefaultValueSql("((1))")
                .HasColumnName("LX_TIPO_DOC");

            builder.Property(e => e.NrAprovacaoCartao)
                .HasMaxLength(12)
                .IsUnicode(false)
                .HasColumnName("NR_APROVACAO_CARTAO");

            builder.Property(e => e.NrConta)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("NR_CONTA");

            // The default of 0 matches the int CLR default, so leaving the property unset or
            // setting 0 gives the same stored value.
            builder.Property(e => e.NrDevolucoes)
                .HasDefaultValueSql("((0))")
                .HasColumnName("NR_DEVOLUCOES");

            builder.Property(e => e.Obs)
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("OBS");

            builder.Property(e => e.Parcela)
                .HasMaxLength(3)
                .IsUnicode(false)
                .HasColumnName("PARCELA");

            // numeric(13, 10) leaves 3 digits before the decimal point and 10 after, so the
            // largest value is 999.9999999999.
            builder.Property(e => e.PorcVencimentoDesconto)
                .HasColumnType("numeric(13, 10)")
                .HasColumnName("PORC_VENCIMENTO_DESCONTO");

            // The installment count is stored as required text of up to three characters, not as a
            // number.
            builder.Property(e => e.QtdeTotalParcela)
                .IsRequired()
                .HasMaxLength(3)
                .IsUnicode(false)
                .HasColumnName("QTDE_TOTAL_PARCELA");

            builder.Property(e => e.RazaoSocialNomeCompletoPfj)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("RAZAO_SOCIAL_NOME_COMPLETO_PFJ");

            // numeric(14, 2) holds up to 12 integer digits and 2 decimals. The four Saldo columns
            // and the three value columns below share this money type.
            builder.Property(e => e.SaldoAcrescimo)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("SALDO_ACRESCIMO");

            builder.Property(e => e.SaldoDesconto)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("SALDO_DESCONTO");

            builder.Property(e => e.SaldoJuros)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("SALDO_JUROS");

            builder.Property(e => e.SaldoMulta)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("SALDO_MULTA");

            builder.Property(e => e.Serie)
                .HasMaxLength(3)
                .IsUnicode(false)
                .HasColumnName("SERIE");

            // numeric(10, 6) holds 4 integer digits and 6 decimals, for example 1234.567891;
            // TaxaMulta uses the same layout.
            builder.Property(e => e.TaxaJuros)
                .HasColumnType("numeric(10, 6)")
                .HasColumnName("TAXA_JUROS");

            builder.Property(e => e.TaxaMulta)
                .HasColumnType("numeric(10, 6)")
                .HasColumnName("TAXA_MULTA");

            builder.Property(e => e.TotalValorMov)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_VALOR_MOV");

            builder.Property(e => e.ValorEmAberto)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_EM_ABERTO");

            builder.Property(e => e.ValorOriginal)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_ORIGINAL");

            builder.Property(e => e.Vencimento)
                .HasColumnType("datetime")
                .HasColumnName("VENCIMENTO");

            // HasConstraintName only names the foreign key in a generated schema. No OnDelete is
            // set, so EF's convention for the relationship's nullability decides delete behaviour.
            builder.HasOne(d => d.IdCodTefBandeiraNavigation).WithMany(p => p.FinImportacaoDocs)
                .HasForeignKey(d => d.IdCodTefBandeira)
                .HasConstraintName("FK_FIN_IMPORTACAO_DOC_531693C9");

            // The two account links name separate collections on their principals, so EF keeps the
            // cash-account and revenue/expense foreign keys apart instead of pairing them by
            // convention.
            builder.HasOne(d => d.IdContaCaixaCorrenteNavigation).WithMany(p => p.FinImportacaoDocIdContaCaixaCorrenteNavigations)
                .HasForeignKey(d => d.IdContaCaixaCorrente)
                .HasConstraintName("FK_FIN_IMPORTACAO_DOC_0448B7EC");

            builder.HasOne(d => d.IdContaReceitaDespesaNavigation).WithMany(p => p.FinImportacaoDocIdContaReceitaDespesaNavigations)
                .HasForeignKey(d => d.IdContaReceitaDespesa)
                .HasConstraintName("FK_FIN_IMPORTACAO_DOC_B938868D");

            builder.HasOne(d => d.IdFinAlineaChequeNavigation).WithMany(p => p.FinImportacaoDocs)
                .HasForeignKey(d => d.IdFinAlineaCheque)
                .HasConstraintName("FK_FIN_IMPORTACAO_DOC_81B99C4D");

            // This links each document row to its import header through IdImportacao, which is
            // indexed above. IdFilialPfj, IdPfj and IdOperacaoFinalidade are also indexed but get
            // no relationship in this method.
            builder.HasOne(d => d.IdImportacaoNavigation).WithMany(p => p.FinImportacaoDocs)
                .HasForeignKey(d => d.IdImportacao)
                .HasConstraintName("FK_FIN_IMPORTACAO_DOC_9B287DEC");
        }
    }
}
