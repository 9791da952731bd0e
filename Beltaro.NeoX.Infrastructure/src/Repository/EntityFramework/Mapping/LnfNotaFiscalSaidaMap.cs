/*
 * Configures how EF Core stores LnfNotaFiscalSaida: table LNF_NOTA_FISCAL_SAIDA in schema LX_LNF,
 * its primary key, a set of SQL Server indexes, each column's name, type and length, two database
 * defaults, and the foreign-key relationships to other entities. The only member is Configure, and
 * each call in it records metadata on the builder without touching data, so the order of the calls
 * does not change the resulting model. EF runs Configure while building the model for a context
 * that applies this class. The key, index and constraint names given here are the ones migrations
 * create or look up by name.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// Holds no state, and it takes effect only once a context applies it, for example with
    /// ApplyConfiguration. Without that, EF falls back to its naming conventions, which do not
    /// produce these upper-case table and column names.
    /// </summary>
    public class LnfNotaFiscalSaidaMap : IEntityTypeConfiguration<LnfNotaFiscalSaida>
    {
        /// <summary>
        /// If a later configuration for the same entity sets the same facet again, the last call
        /// wins.
        /// </summary>
        public void Configure(EntityTypeBuilder<LnfNotaFiscalSaida> builder)
        {
            // The key name matters to migrations and scaffolding only. EF uses IdNotaFiscalSaida
            // for identity tracking, so attaching a second instance with the same id to one
            // context throws.
            builder.HasKey(e => e.IdNotaFiscalSaida)
                .HasName("XPK_LNF_NOTA_FISCAL_SAIDA");

            // The schema is given explicitly, so SQL targets LX_LNF.LNF_NOTA_FISCAL_SAIDA rather
            // than the connection's default schema.
            builder.ToTable("LNF_NOTA_FISCAL_SAIDA", "LX_LNF");

            // This index and the two after it set no fill factor, so SQL Server fills their pages
            // to its server default. Unlike the indexes below, they do not leave 5% free.
            builder.HasIndex(e => e.IdPfjEnderecoDestinatario, "IX_FK__FK_LNF_NOTA_FISCAL_SA_4E343007");

            builder.HasIndex(e => e.IdPfjEnderecoColeta, "IX_FK__FK_LNF_NOTA_FISCAL_SA_CF601C8D");

            builder.HasIndex(e => e.IdPfjEnderecoEntrega, "IX_FK__FK_LNF_NOTA_FISCAL_SA_E46F0C13");

            // HasFillFactor(95) is a SQL Server index option: leaf pages are built 95% full,
            // leaving room for inserts with fewer page splits. It only shapes index DDL, not
            // queries.
            builder.HasIndex(e => e.IdCondicaoPagamento, "IX_ID_CONDICAO_PAGAMENTO")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdDocSerie, "IX_ID_DOC_SERIE")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdPfjAOrdem, "IX_ID_PFJ_A_ORDEM")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdPfjDestinatario, "IX_ID_PFJ_DESTINATARIO")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdPfjEmissor, "IX_ID_PFJ_EMISSOR")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdPfjSacado, "IX_ID_PFJ_SACADO")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdRedespacho, "IX_ID_REDESPACHO")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdRegistroExportacao, "IX_ID_REGISTRO_EXPORTACAO")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdTransportadora, "IX_ID_TRANSPORTADORA")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdUfEmbarque, "IX_ID_UF_EMBARQUE")
                .HasFillFactor(95);

            // Alternate key: the same number and series may repeat across emitters or across
            // IdBeltaro values, but the four together must be unique, so a second note with an
            // equal tuple fails on insert with a unique-index violation, not in EF validation.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdPfjEmissor, e.NfNumero, e.NfSerie }, "XAK1_LNF_NOTA_FISCAL_SAIDA")
                .IsUnique()
                .HasFillFactor(95);

            // The index on the access-key column is not unique, so the database accepts repeated
            // values. Code that expects one row per key has to check that itself.
            builder.HasIndex(e => e.NfDanfeChave, "XIE1_LNF_NOTA_FISCAL_SAIDA")
                .HasFillFactor(95);

            // Only the column name is set here, so value generation for the key follows EF
            // conventions for its CLR type.
            builder.Property(e => e.IdNotaFiscalSaida).HasColumnName("ID_NOTA_FISCAL_SAIDA");

            // SQL Server datetime starts in 1753 and has about 3 ms resolution, so saving
            // DateTime.MinValue fails and 10:00:00.001 is stored as 10:00:00.000. The same holds
            // for the other datetime columns below.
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

            // IsUnicode(false) with HasMaxLength(60) maps to varchar(60). A 61-character string
            // makes the save fail with a truncation error from SQL Server.
            builder.Property(e => e.EspecieVolumes)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("ESPECIE_VOLUMES");

            builder.Property(e => e.ExIdLoja).HasColumnName("EX_ID_LOJA");

            builder.Property(e => e.ExIdMidNf).HasColumnName("EX_ID_MID_NF");

            // These Id properties are the foreign keys of the relationships configured at the end
            // of this method, where the key-to-navigation pairing is defined.
            builder.Property(e => e.IdCondicaoPagamento).HasColumnName("ID_CONDICAO_PAGAMENTO");

            builder.Property(e => e.IdDocSerie).HasColumnName("ID_DOC_SERIE");

            builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");

            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdIntermediadorTransacao).HasColumnName("ID_INTERMEDIADOR_TRANSACAO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdOperacaoFinalidade).HasColumnName("ID_OPERACAO_FINALIDADE");

            builder.Property(e => e.IdPfjAOrdem).HasColumnName("ID_PFJ_A_ORDEM");

            builder.Property(e => e.IdPfjDestinatario).HasColumnName("ID_PFJ_DESTINATARIO");

            builder.Property(e => e.IdPfjEmissor).HasColumnName("ID_PFJ_EMISSOR");

            builder.Property(e => e.IdPfjEnderecoColeta).HasColumnName("ID_PFJ_ENDERECO_COLETA");

            builder.Property(e => e.IdPfjEnderecoDestinatario).HasColumnName("ID_PFJ_ENDERECO_DESTINATARIO");

            builder.Property(e => e.IdPfjEnderecoEntrega).HasColumnName("ID_PFJ_ENDERECO_ENTREGA");

            builder.Property(e => e.IdPfjSacado).HasColumnName("ID_PFJ_SACADO");

            builder.Property(e => e.IdRedespacho).HasColumnName("ID_REDESPACHO");

            builder.Property(e => e.IdRegistroExportacao).HasColumnName("ID_REGISTRO_EXPORTACAO");

            builder.Property(e => e.IdTransportadora).HasColumnName("ID_TRANSPORTADORA");

            builder.Property(e => e.IdUfEmbarque).HasColumnName("ID_UF_EMBARQUE");

            // The Indica and Lx columns get only a name, so their SQL type follows the property's
            // CLR type by convention; for a bool that is bit.
            builder.Property(e => e.IndicaCertificadoA3).HasColumnName("INDICA_CERTIFICADO_A3");

            builder.Property(e => e.IndicaConsumoFinal).HasColumnName("INDICA_CONSUMO_FINAL");

            builder.Property(e => e.IndicaNfGera).HasColumnName("INDICA_NF_GERA");

            builder.Property(e => e.IndicaNfIntegrada).HasColumnName("INDICA_NF_INTEGRADA");

            builder.Property(e => e.LocalDespacho)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("LOCAL_DESPACHO");

            builder.Property(e => e.LocalEmbarque)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("LOCAL_EMBARQUE");

            builder.Property(e => e.LxFinalidadeEmissaoNf).HasColumnName("LX_FINALIDADE_EMISSAO_NF");

            builder.Property(e => e.LxIndicadorFormaPgto).HasColumnName("LX_INDICADOR_FORMA_PGTO");

            builder.Property(e => e.LxIndicadorIntermediador).HasColumnName("LX_INDICADOR_INTERMEDIADOR");

            // With a database default, EF leaves the column out of an INSERT while the property
            // still holds its CLR default, and SQL Server stores 9. For a non-nullable numeric
            // property, an explicit 0 is therefore saved as 9.
            builder.Property(e => e.LxIndicadorPresenca)
                .HasColumnName("LX_INDICADOR_PRESENCA")
                .HasDefaultValueSql("((9))");

            builder.Property(e => e.LxModalidadeFrete).HasColumnName("LX_MODALIDADE_FRETE");

            builder.Property(e => e.LxOrigemNf).HasColumnName("LX_ORIGEM_NF");

            // Same rule with default 1. EF reads the value the database stored back into the
            // entity during SaveChanges.
            builder.Property(e => e.LxStatusIntegracaoFiscal)
                .HasColumnName("LX_STATUS_INTEGRACAO_FISCAL")
                .HasDefaultValueSql("((1))");

            builder.Property(e => e.LxStatusNfe).HasColumnName("LX_STATUS_NFE");

            builder.Property(e => e.MarcaVolumes)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("MARCA_VOLUMES");

            // The cancellation reason allows up to 250 non-Unicode characters, longer than the 60
            // used by most text columns here.
            builder.Property(e => e.MotivoCancelamento)
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("MOTIVO_CANCELAMENTO");

            builder.Property(e => e.NaturezaOperacao)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("NATUREZA_OPERACAO");

            // This is the column covered by the non-unique XIE1 index declared above.
            builder.Property(e => e.NfDanfeChave)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("NF_DANFE_CHAVE");

            // Together with NfSerie, IdPfjEmissor and IdBeltaro, this forms the XAK1 unique tuple.
            builder.Property(e => e.NfNumero).HasColumnName("NF_NUMERO");

            // SQL Server ignores trailing spaces when comparing strings, so series '1' and '1 '
            // collide in XAK1, while '1' and '001' do not.
            builder.Property(e => e.NfSerie)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("NF_SERIE");

            builder.Property(e => e.NumeroVolumes)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("NUMERO_VOLUMES");

            // With no max length and IsUnicode(false), the column maps to varchar(max), so the
            // model puts no length limit on the observation text.
            builder.Property(e => e.ObsNotaFiscal)
                .IsUnicode(false)
                .HasColumnName("OBS_NOTA_FISCAL");

            builder.Property(e => e.ObsSistema)
                .IsUnicode(false)
                .HasColumnName("OBS_SISTEMA");

            // numeric(15, 3) holds 12 digits before the point and 3 after, so the widest value is
            // 999999999999.999 and 0.1234 cannot keep its fourth decimal.
            builder.Property(e => e.PesoBruto)
                .HasColumnType("numeric(15, 3)")
                .HasColumnName("PESO_BRUTO");

            // Plate text allows up to 10 characters, and the state code below exactly 2 slots.
            builder.Property(e => e.PlacaVeiculo)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("PLACA_VEICULO");

            builder.Property(e => e.ProtocoloAutorizacao)
                .HasMaxLength(15)
                .IsUnicode(false)
                .HasColumnName("PROTOCOLO_AUTORIZACAO");

            builder.Property(e => e.ProtocoloCancelamento)
                .HasMaxLength(15)
                .IsUnicode(false)
                .HasColumnName("PROTOCOLO_CANCELAMENTO");

            builder.Property(e => e.QtdeVolumes).HasColumnName("QTDE_VOLUMES");

            builder.Property(e => e.UfPlacaVeiculo)
                .HasMaxLength(2)
                .IsUnicode(false)
                .HasColumnName("UF_PLACA_VEICULO");

            // numeric(15, 2) gives 13 digits before the point, so the largest amount is
            // 9999999999999.99. A larger decimal fails on save with an overflow instead of being
            // capped. This applies to every Valor column below.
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

            // This is also varchar(max). It sits after the Valor columns, but placement has no
            // effect on the mapping.
            builder.Property(e => e.ObsNotaFiscalFisco)
                .IsUnicode(false)
                .HasColumnName("OBS_NOTA_FISCAL_FISCO");

            // With no OnDelete, EF picks the delete behavior from the foreign key's nullability:
            // ClientSetNull when IdCondicaoPagamento is nullable, Cascade when it is required.
            builder.HasOne(d => d.CondicaoPagamento)
                .WithMany(p => p.LnfNotaFiscalSaidas)
                .HasForeignKey(d => d.IdCondicaoPagamento)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_7AD2EA44");

            // When a tracked FilialPfj is deleted, EF nulls IdFilialPfj only on dependents it is
            // tracking, and the constraint gets no cascade. Dependents that are not loaded make
            // the delete fail, and a non-nullable key makes SaveChanges throw.
            builder.HasOne(d => d.FilialPfj)
                .WithMany(p => p.LnfNotaFiscalSaidas)
                .HasForeignKey(d => d.IdFilialPfj)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_1E15DB1F")
                .OnDelete(DeleteBehavior.ClientSetNull);

            // The constraint names must match the existing database objects for migrations to
            // alter or drop them by name.
            builder.HasOne(d => d.TbcIntermediadorTransacao)
                .WithMany(p => p.LnfNotaFiscalSaidas)
                .HasForeignKey(d => d.IdIntermediadorTransacao)
                .HasConstraintName("FK__LNF_NOTA___ID_IN__3EC6ABCA");

            builder.HasOne(d => d.OperacaoFinalidade)
                .WithMany(p => p.LnfNotaFiscalSaidas)
                .HasForeignKey(d => d.IdOperacaoFinalidade)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_A1A908CF")
                .OnDelete(DeleteBehavior.ClientSetNull);

            // Each navigation names its own inverse collection. Convention cannot pair navigations
            // when several on one entity point to the same type, so this explicit pairing is what
            // keeps the relationships separate.
            builder.HasOne(d => d.PfjAOrdem)
                .WithMany(p => p.LnfNotaFiscalSaidumIdPfjAOrdems)
                .HasForeignKey(d => d.IdPfjAOrdem)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_A69830EC");

            // ClientSetNull behaves as described for FilialPfj: no database cascade, and only
            // tracked dependents are nulled.
            builder.HasOne(d => d.TbcPfjDestinatario)
                .WithMany(p => p.LnfNotaFiscalSaidumIdPfjDestinatarios)
                .HasForeignKey(d => d.IdPfjDestinatario)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_19C3B537")
                .OnDelete(DeleteBehavior.ClientSetNull);

            // The emitter key also sits in the XAK1 unique tuple, so changing IdPfjEmissor can
            // collide with another note's number and series.
            builder.HasOne(d => d.TbcPfjEmissor)
                .WithMany(p => p.LnfNotaFiscalSaidumIdPfjEmissors)
                .HasForeignKey(d => d.IdPfjEmissor)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_944AA006")
                .OnDelete(DeleteBehavior.ClientSetNull);

            // The three address relationships here are backed by the IX_FK indexes declared first,
            // whose name suffixes match these constraint names.
            builder.HasOne(d => d.PfjEnderecoColeta)
                .WithMany(p => p.LnfNotaFiscalSaidumIdPfjEnderecoColetas)
                .HasForeignKey(d => d.IdPfjEnderecoColeta)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_CF601C8D");

            builder.HasOne(d => d.TbcPfjEnderecoDestinatario)
                .WithMany(p => p.LnfNotaFiscalSaidumIdPfjEnderecoDestinatarios)
                .HasForeignKey(d => d.IdPfjEnderecoDestinatario)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_4E343007");

            builder.HasOne(d => d.PfjEnderecoEntrega)
                .WithMany(p => p.LnfNotaFiscalSaidumIdPfjEnderecoEntregas)
                .HasForeignKey(d => d.IdPfjEnderecoEntrega)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_E46F0C13");

            builder.HasOne(d => d.PfjSacado)
                .WithMany(p => p.LnfNotaFiscalSaidumIdPfjSacados)
                .HasForeignKey(d => d.IdPfjSacado)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_2D7431B7");

            // The relationships from here to the end carry no OnDelete, so each takes EF's default
            // from its key's nullability.
            builder.HasOne(d => d.TbcRedespacho)
                .WithMany(p => p.LnfNotaFiscalSaidaIdRedespachos)
                .HasForeignKey(d => d.IdRedespacho)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_FAF3F72C");

            // The inverse collection on LnfRegistroExportacao is named LnfNotaFiscalSaida.
            // WithMany still makes it a collection, with one export record having many notes.
            builder.HasOne(d => d.LnfRegistroExportacao)
                .WithMany(p => p.LnfNotaFiscalSaida)
                .HasForeignKey(d => d.IdRegistroExportacao)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_CA2B7761");

            builder.HasOne(d => d.TbcTransportadora)
                .WithMany(p => p.LnfNotaFiscalSaidaIdTransportadoras)
                .HasForeignKey(d => d.IdTransportadora)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_77D85708");

            // IdDocSerie links to MvdDocumentoSerie, and the IX_ID_DOC_SERIE index declared
            // earlier covers this key.
            builder.HasOne(d => d.MvdDocumentoSerie)
                .WithMany(p => p.LnfNotaFiscalSaidaIdDocSeries)
                .HasForeignKey(d => d.IdDocSerie)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_6AA14DFB");
        }
    }
}
