/*
 * Maps the LnfNotaFiscalEntrada entity onto table LX_LNF.LNF_NOTA_FISCAL_ENTRADA for Entity
 * Framework Core. Configure runs once while the model is built and sets the key, indexes, column
 * names, SQL types and foreign-key relationships that EF then uses to generate SQL. The class
 * holds no state, and none of the settings can change after the model is cached. Indexes, key
 * names and constraint names matter only when EF generates the schema. Column names and types must
 * match the existing table, or queries and saves fail at run time.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// Each call to a builder method adds to the same entity configuration, so the order of the
    /// statements below does not change the resulting model.
    /// </summary>
    public class LnfNotaFiscalEntradaMap : IEntityTypeConfiguration<LnfNotaFiscalEntrada>
    {
        /// <summary>
        /// A wrong column name or type here does not fail at model build time. It shows up as a SQL
        /// error on the first query or SaveChanges that touches the column.
        /// </summary>
        public void Configure(EntityTypeBuilder<LnfNotaFiscalEntrada> builder)
        {
            // If IdNotaFiscalEntrada is an integer, EF by convention treats it as generated by the
            // database on insert and reads the new value back into the entity after SaveChanges.
            builder.HasKey(e => e.IdNotaFiscalEntrada).HasName("XPK_LNF_NOTA_FISCAL_ENTRADA");

            // Without the second argument the table would be looked up in the provider's default
            // schema instead of LX_LNF.
            builder.ToTable("LNF_NOTA_FISCAL_ENTRADA", "LX_LNF");

            // HasFillFactor is a SQL Server provider extension. A fill factor of 95 leaves 5% of
            // each index leaf page free when the index is built, so inserts cause fewer page
            // splits.
            builder.HasIndex(e => e.IdCondicaoPagamento, "IX_ID_CONDICAO_PAGAMENTO").HasFillFactor(95);

            builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO").HasFillFactor(95);

            builder.HasIndex(e => e.IdDocSerie, "IX_ID_DOC_SERIE").HasFillFactor(95);

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ").HasFillFactor(95);

            builder.HasIndex(e => e.IdModeloFiscal, "IX_ID_MODELO_FISCAL").HasFillFactor(95);

            builder.HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE").HasFillFactor(95);

            builder.HasIndex(e => e.IdPfjAOrdem, "IX_ID_PFJ_A_ORDEM").HasFillFactor(95);

            builder.HasIndex(e => e.IdPfjDestinatario, "IX_ID_PFJ_DESTINATARIO").HasFillFactor(95);

            builder.HasIndex(e => e.IdPfjEmissor, "IX_ID_PFJ_EMISSOR").HasFillFactor(95);

            builder.HasIndex(e => e.IdPfjSacado, "IX_ID_PFJ_SACADO").HasFillFactor(95);

            builder.HasIndex(e => e.IdRedespacho, "IX_ID_REDESPACHO").HasFillFactor(95);

            builder.HasIndex(e => e.IdTransportadora, "IX_ID_TRANSPORTADORA").HasFillFactor(95);

            // Alternate key: one invoice per (IdBeltaro, issuer, recipient, number, series).
            // Saving a second row with the same five values fails in SaveChanges with a
            // unique-index violation. If any of these properties are nullable, the SQL Server
            // provider by default filters a unique index to rows where those columns are not null,
            // so such rows are not checked.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdPfjEmissor, e.IdPfjDestinatario, e.NfNumero, e.NfSerie }, "XAK1_LNF_NOTA_FISCAL_ENTRADA").IsUnique().HasFillFactor(95);

            // This index is not unique, so the database accepts several rows with the same
            // NfDanfeChave.
            builder.HasIndex(e => e.NfDanfeChave, "XIE1_LNF_NOTA_FISCAL_ENTRADA").HasFillFactor(95);

            // Every property is given an explicit upper-case column name because EF would
            // otherwise use the PascalCase property name as the column name.
            builder.Property(e => e.IdNotaFiscalEntrada).HasColumnName("ID_NOTA_FISCAL_ENTRADA");
            // HasMaxLength plus IsUnicode(false) gives varchar(14). EF does not check the length
            // itself, so a 15-character value is rejected by SQL Server only when SaveChanges
            // runs.
            builder.Property(e => e.CnpjDestinatario)
                .HasMaxLength(14)
                .IsUnicode(false)
                .HasColumnName("CNPJ_DESTINATARIO");
            builder.Property(e => e.CnpjEmissor)
                .HasMaxLength(14)
                .IsUnicode(false)
                .HasColumnName("CNPJ_EMISSOR");
            // SQL Server datetime keeps time in steps of about 1/300 second, so 12:00:00.001 is
            // stored as 12:00:00.000. DateTime.MinValue is outside its range and fails on save.
            builder.Property(e => e.DataEmissao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_EMISSAO");
            builder.Property(e => e.DataEntradaSaida)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ENTRADA_SAIDA");
            builder.Property(e => e.DataFiscal)
                .HasColumnType("datetime")
                .HasColumnName("DATA_FISCAL");
            builder.Property(e => e.DataHoraAutorizacaoNfe)
                .HasColumnType("datetime")
                .HasColumnName("DATA_HORA_AUTORIZACAO_NFE");
            builder.Property(e => e.DataHoraCancelamento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_HORA_CANCELAMENTO");
            // Stored as varchar(44). Any longer value fails at SaveChanges in the same way as the
            // CNPJ columns.
            builder.Property(e => e.EcfChaveNfeLoja)
                .HasMaxLength(44)
                .IsUnicode(false)
                .HasColumnName("ECF_CHAVE_NFE_LOJA");
            builder.Property(e => e.EcfModelo)
                .HasMaxLength(2)
                .IsUnicode(false)
                .HasColumnName("ECF_MODELO");
            // No column type is given for properties like this one, so the SQL type comes from the
            // CLR property type by provider convention.
            builder.Property(e => e.EcfNrCoo).HasColumnName("ECF_NR_COO");
            builder.Property(e => e.EcfNrOrdem).HasColumnName("ECF_NR_ORDEM");
            builder.Property(e => e.ExIdLoja).HasColumnName("EX_ID_LOJA");
            builder.Property(e => e.ExIdMidNf).HasColumnName("EX_ID_MID_NF");
            builder.Property(e => e.IdCondicaoPagamento).HasColumnName("ID_CONDICAO_PAGAMENTO");
            builder.Property(e => e.IdDocSerie).HasColumnName("ID_DOC_SERIE");
            builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");
            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
            builder.Property(e => e.IdIntermediadorTransacao).HasColumnName("ID_INTERMEDIADOR_TRANSACAO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdModeloFiscal).HasColumnName("ID_MODELO_FISCAL");
            builder.Property(e => e.IdOperacaoFinalidade).HasColumnName("ID_OPERACAO_FINALIDADE");
            builder.Property(e => e.IdPfjAOrdem).HasColumnName("ID_PFJ_A_ORDEM");
            builder.Property(e => e.IdPfjDestinatario).HasColumnName("ID_PFJ_DESTINATARIO");
            builder.Property(e => e.IdPfjEmissor).HasColumnName("ID_PFJ_EMISSOR");
            builder.Property(e => e.IdPfjSacado).HasColumnName("ID_PFJ_SACADO");
            builder.Property(e => e.IdRedespacho).HasColumnName("ID_REDESPACHO");
            builder.Property(e => e.IdTransportadora).HasColumnName("ID_TRANSPORTADORA");
            builder.Property(e => e.IndicaCertificadoA3)
                .HasColumnName("INDICA_CERTIFICADO_A3");
            builder.Property(e => e.IndicaNfGera).HasColumnName("INDICA_NF_GERA");
            builder.Property(e => e.IndicaNfImportacao).HasColumnName("INDICA_NF_IMPORTACAO");
            builder.Property(e => e.IndicaNfIntegrada).HasColumnName("INDICA_NF_INTEGRADA");
            builder.Property(e => e.IndicaNfPropria).HasColumnName("INDICA_NF_PROPRIA");
            builder.Property(e => e.LxFinalidadeEmissaoNf).HasColumnName("LX_FINALIDADE_EMISSAO_NF");
            builder.Property(e => e.LxIndicadorFormaPgto).HasColumnName("LX_INDICADOR_FORMA_PGTO");
            builder.Property(e => e.LxIndicadorIntermediador).HasColumnName("LX_INDICADOR_INTERMEDIADOR");
            builder.Property(e => e.LxIndicadorPresenca).HasColumnName("LX_INDICADOR_PRESENCA");
            builder.Property(e => e.LxModalidadeFrete).HasColumnName("LX_MODALIDADE_FRETE");
            builder.Property(e => e.LxOrigemNf).HasColumnName("LX_ORIGEM_NF");
            // Because of the database default, EF leaves this column out of the INSERT when a new
            // entity still holds the CLR default value (0 or null), and the row then gets 1. EF
            // reads the stored value back after the insert.
            builder.Property(e => e.LxStatusIntegracaoFiscal)
                .HasDefaultValueSql("((1))")
                .HasColumnName("LX_STATUS_INTEGRACAO_FISCAL");
            builder.Property(e => e.LxStatusNfe).HasColumnName("LX_STATUS_NFE");
            builder.Property(e => e.LxStatusRecebimento).HasColumnName("LX_STATUS_RECEBIMENTO");
            builder.Property(e => e.MotivoCancelamento)
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("MOTIVO_CANCELAMENTO");
            builder.Property(e => e.NaturezaOperacao)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("NATUREZA_OPERACAO");
            builder.Property(e => e.NfDanfeChave)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("NF_DANFE_CHAVE");
            // NfNumero is one of the five columns in the unique alternate key declared above.
            builder.Property(e => e.NfNumero).HasColumnName("NF_NUMERO");
            // NfSerie is compared as text in the unique key, so series "1" and "01" count as
            // different invoices and both can be saved.
            builder.Property(e => e.NfSerie)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("NF_SERIE");
            builder.Property(e => e.NrAvisoRecebto).HasColumnName("NR_AVISO_RECEBTO");
            // IsUnicode(false) with no maximum length maps to varchar(max) on SQL Server.
            builder.Property(e => e.ObsNotaFiscal)
                .IsUnicode(false)
                .HasColumnName("OBS_NOTA_FISCAL");
            builder.Property(e => e.ObsSistema)
                .IsUnicode(false)
                .HasColumnName("OBS_SISTEMA");
            builder.Property(e => e.ProtocoloAutorizacao)
                .HasMaxLength(15)
                .IsUnicode(false)
                .HasColumnName("PROTOCOLO_AUTORIZACAO");
            builder.Property(e => e.ProtocoloCancelamento)
                .HasMaxLength(15)
                .IsUnicode(false)
                .HasColumnName("PROTOCOLO_CANCELAMENTO");
            // numeric(15, 2) holds 13 integer digits and 2 decimals, so the largest value is
            // 9,999,999,999,999.99. Anything larger fails with an arithmetic overflow, and decimal
            // places beyond the second are not kept.
            builder.Property(e => e.ValorAcrescimoItem)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_ACRESCIMO_ITEM");
            builder.Property(e => e.ValorAcrescimoNf)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_ACRESCIMO_NF");
            builder.Property(e => e.ValorDescontoItem)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_DESCONTO_ITEM");
            builder.Property(e => e.ValorDescontoNf)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_DESCONTO_NF");
            builder.Property(e => e.ValorDespesa)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_DESPESA");
            builder.Property(e => e.ValorFrete)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_FRETE");
            builder.Property(e => e.ValorImpostoAgregado)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_IMPOSTO_AGREGADO");
            builder.Property(e => e.ValorSeguro)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_SEGURO");
            builder.Property(e => e.ValorTotalNf)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_TOTAL_NF");
            builder.Property(e => e.VersaoNfeImportacao)
                .HasMaxLength(6)
                .IsUnicode(false)
                .HasColumnName("VERSAO_NFE_IMPORTACAO");
            builder.Property(e => e.ObsNotaFiscalFisco)
                .IsUnicode(false)
                .HasColumnName("OBS_NOTA_FISCAL_FISCO");

            // HasConstraintName affects only schema generation; queries and saves do not use the
            // name. With no OnDelete call, EF applies its convention: ClientSetNull if
            // IdCondicaoPagamento is nullable, Cascade if it is required.
            builder.HasOne(d => d.LnfCondicaoPagamento).WithMany(p => p.LnfNotaFiscalEntrada)
                .HasForeignKey(d => d.IdCondicaoPagamento)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_0F583FC2");

            // With ClientSetNull, deleting a tracked TbcFilialPfj makes EF set IdFilialPfj to null
            // on the invoices it is tracking. No cascade is asked of the database, so rows that
            // are not loaded are left to the foreign-key constraint.
            builder.HasOne(d => d.TbcFilialPfj).WithMany(p => p.LnfNotaFiscalEntrada)
                .HasForeignKey(d => d.IdFilialPfj)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_BB4250B6");

            // This relationship follows the same delete convention as the others without OnDelete,
            // depending on whether IdIntermediadorTransacao is nullable.
            builder.HasOne(d => d.TbcIntermediadorTransacao).WithMany(p => p.LnfNotaFiscalEntrada)
                .HasForeignKey(d => d.IdIntermediadorTransacao)
                .HasConstraintName("FK__LNF_NOTA___ID_IN__3FBAD003");

            builder.HasOne(d => d.LcfModeloFiscal).WithMany(p => p.LnfNotaFiscalEntrada)
                .HasForeignKey(d => d.IdModeloFiscal)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_E8376512");

            builder.HasOne(d => d.LcfOperacaoFinalidade).WithMany(p => p.LnfNotaFiscalEntrada)
                .HasForeignKey(d => d.IdOperacaoFinalidade)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_2F5C4ACE");

            // Each of these navigations names its own inverse collection, which keeps the
            // relationships separate. EF cannot pair navigations by itself when there are several
            // foreign keys between the same two types, and one collection cannot serve two
            // relationships.
            builder.HasOne(d => d.TbcPfjAOrdem).WithMany(p => p.LnfNotaFiscalEntradaIdPfjAOrdems)
                .HasForeignKey(d => d.IdPfjAOrdem)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_10C106A1");

            builder.HasOne(d => d.TbcPfjDestinatario).WithMany(p => p.LnfNotaFiscalEntradaIdPfjDestinatarios)
                .HasForeignKey(d => d.IdPfjDestinatario)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_340ED77F");

            builder.HasOne(d => d.TbcPfjEmissor).WithMany(p => p.LnfNotaFiscalEntradaIdPfjEmissors)
                .HasForeignKey(d => d.IdPfjEmissor)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_B126AD60");

            builder.HasOne(d => d.TbcPfjSacado).WithMany(p => p.LnfNotaFiscalEntradaIdPfjSacados)
                .HasForeignKey(d => d.IdPfjSacado)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_2F429686");

            builder.HasOne(d => d.TbcRedespacho).WithMany(p => p.LnfNotaFiscalEntradaIdRedespachos)
                .HasForeignKey(d => d.IdRedespacho)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_51011D40");

            // The transport relationship follows the same pattern: a separate inverse collection
            // and a named constraint that is used only when the schema is generated.
            builder.HasOne(d => d.TbcTransportadora).WithMany(p => p.LnfNotaFiscalEntradaIdTransportadoras)
                .HasForeignKey(d => d.IdTransportadora)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_B329D1AD");
        }
    }
}
