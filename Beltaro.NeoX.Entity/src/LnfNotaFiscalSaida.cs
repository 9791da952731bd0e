/*
 * Holds an outbound fiscal note: its parties, addresses, carriers, dates, status codes, volumes,
 * vehicle and totals. A new instance links to the lookup entities for payment terms, branch,
 * intermediary, operation purpose, document series and export registration. Child rows point back
 * at the note through IdNotaFiscalSaida: items, logs, payments, result splits, invoices,
 * romaneios, XML exchanges, tax totals, service links and integration logs. A single integration
 * request row shares its key. Code building a note fills the scalar ids and may attach children
 * straight to the collections.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_SAIDA.
    /// </summary>
    public partial class LnfNotaFiscalSaida
    {
        /// <summary>
        /// Starts all fifteen collections as empty sets, so a new note can take children without
        /// null checks. The single LnfNotaFiscalSaidaIntegracaoFiscal reference is not created here
        /// and stays null until assigned.
        /// </summary>
        public LnfNotaFiscalSaida()
        {
            LnfNotaFiscalSaidaImpostoSum = new HashSet<LnfNotaFiscalSaidaImpostoSum>();
            LjvAtendimentoDocFiscais = new HashSet<LjvAtendimentoDocFiscal>();
            LnfNotaFiscalAtendimentos = new HashSet<LnfNotaFiscalAtendimento>();
            LnfNotaFiscalCcs = new HashSet<LnfNotaFiscalCc>();
            LnfNotaFiscalCupomReferenciados = new HashSet<LnfNotaFiscalCupomReferenciado>();
            LnfNotaFiscalItemSaidas = new HashSet<LnfNotaFiscalItemSaida>();
            LnfNotaFiscalLogs = new HashSet<LnfNotaFiscalLog>();
            LnfNotaFiscalPagamentos = new HashSet<LnfNotaFiscalPagamento>();
            LnfNotaFiscalRateios = new HashSet<LnfNotaFiscalRateio>();
            LnfNotaFiscalSaidaAtendimentos = new HashSet<LnfNotaFiscalSaidaAtendimento>();
            LnfNotaFiscalSaidaFaturas = new HashSet<LnfNotaFiscalSaidaFatura>();
            LnfNotaFiscalSaidaLogIntegracaoFiscals = new HashSet<LnfNotaFiscalSaidaLogIntegracaoFiscal>();
            LnfNotaFiscalSaidaRomaneios = new HashSet<LnfNotaFiscalSaidaRomaneio>();
            LnfNotaFiscalXmls = new HashSet<LnfNotaFiscalXml>();
            StkRomaneioNfs = new HashSet<StkRomaneioNf>();
        }

        /// <summary>
        /// Long key. Child rows hold it as a nullable long (logs, payments, splits, invoices,
        /// romaneios, XML) or as a required long (tax totals, service links, integration request).
        /// </summary>
        public long IdNotaFiscalSaida { get; set; }
        public DateTime? DataEmissao { get; set; }
        public DateTime? DataEntradaSaida { get; set; }
        public DateTime? DataFiscal { get; set; }
        public DateTime? DataHoraAutorizacaoNfe { get; set; }
        public DateTime? DataHoraCancelamento { get; set; }
        public string EspecieVolumes { get; set; }
        public int? ExIdLoja { get; set; }
        public int? ExIdMidNf { get; set; }
        public int? IdCondicaoPagamento { get; set; }
        public int? IdDocSerie { get; set; }
        /// <summary>
        /// Document type, branch, operation purpose, issuer and recipient are the only non-nullable
        /// foreign ids. A note therefore always carries these, even if they are 0 on a new
        /// instance.
        /// </summary>
        public short IdDocumentoTipo { get; set; }
        public int IdFilialPfj { get; set; }
        public int? IdIntermediadorTransacao { get; set; }
        public int IdBeltaro { get; set; }
        public int IdOperacaoFinalidade { get; set; }
        /// <summary>
        /// The other party, address, carrier, intermediary, export registration and state ids are
        /// optional, and any of them may be null.
        /// </summary>
        public int? IdPfjAOrdem { get; set; }
        public int IdPfjDestinatario { get; set; }
        public int IdPfjEmissor { get; set; }
        public int? IdPfjEnderecoColeta { get; set; }
        public int? IdPfjEnderecoDestinatario { get; set; }
        public int? IdPfjEnderecoEntrega { get; set; }
        public int? IdPfjSacado { get; set; }
        public int? IdRedespacho { get; set; }
        public int? IdRegistroExportacao { get; set; }
        public int? IdTransportadora { get; set; }
        public int? IdUfEmbarque { get; set; }
        /// <summary>
        /// These four flags are non-nullable and start false on a new instance until set.
        /// </summary>
        public bool IndicaCertificadoA3 { get; set; }
        public bool IndicaConsumoFinal { get; set; }
        public bool IndicaNfGera { get; set; }
        public bool IndicaNfIntegrada { get; set; }
        public string LocalDespacho { get; set; }
        public string LocalEmbarque { get; set; }
        public short? LxFinalidadeEmissaoNf { get; set; }
        public short? LxIndicadorFormaPgto { get; set; }
        public short? LxIndicadorIntermediador { get; set; }
        /// <summary>
        /// LxIndicadorPresenca and LxStatusIntegracaoFiscal are required short codes; the other Lx
        /// codes here are nullable.
        /// </summary>
        public short LxIndicadorPresenca { get; set; }
        public byte? LxModalidadeFrete { get; set; }
        public short? LxOrigemNf { get; set; }
        public short LxStatusIntegracaoFiscal { get; set; }
        public short? LxStatusNfe { get; set; }
        public string MarcaVolumes { get; set; }
        public string MotivoCancelamento { get; set; }
        public string NaturezaOperacao { get; set; }
        /// <summary>
        /// The access key, number, series, protocols and NFe status also exist on LnfNotaFiscalXml,
        /// and each class keeps its own copy.
        /// </summary>
        public string NfDanfeChave { get; set; }
        public long? NfNumero { get; set; }
        public string NfSerie { get; set; }
        public string NumeroVolumes { get; set; }
        public string ObsNotaFiscal { get; set; }
        public string ObsSistema { get; set; }
        public decimal? PesoBruto { get; set; }
        public string PlacaVeiculo { get; set; }
        public string ProtocoloAutorizacao { get; set; }
        public string ProtocoloCancelamento { get; set; }
        public int? QtdeVolumes { get; set; }
        public string UfPlacaVeiculo { get; set; }
        /// <summary>
        /// Discounts and surcharges are stored both per item and per note, as separate optional
        /// values.
        /// </summary>
        public decimal? ValorAcrescimoItem { get; set; }
        public decimal? ValorAcrescimoNf { get; set; }
        public decimal? ValorDescontoItem { get; set; }
        public decimal? ValorDescontoNf { get; set; }
        public decimal? ValorDespesa { get; set; }
        public decimal? ValorFrete { get; set; }
        /// <summary>
        /// ValorTotalNf is stored directly and is not computed from the other values in this class.
        /// </summary>
        public decimal? ValorImpostoAgregado { get; set; }
        public decimal? ValorSeguro { get; set; }
        public decimal? ValorTotalNf { get; set; }
        public string ObsNotaFiscalFisco { get; set; }

        /// <summary>
        /// These navigation names do not follow the IdXxxNavigation pattern that most other
        /// entities use, so each one has to be matched to its id by meaning.
        /// </summary>
        public virtual LnfCondicaoPagamento CondicaoPagamento { get; set; }
        public virtual TbcFilial FilialPfj { get; set; }
        public virtual TbcIntermediadorTransacao TbcIntermediadorTransacao { get; set; }
        public virtual LcfOperacaoFinalidade OperacaoFinalidade { get; set; }
        public virtual TbcPfj PfjAOrdem { get; set; }
        /// <summary>
        /// TbcPfj is reached through four roles (ordering party, recipient, issuer, payer), and
        /// TbcPfjEndereco through three (collection, recipient, delivery).
        /// </summary>
        public virtual TbcPfj TbcPfjDestinatario { get; set; }
        public virtual TbcPfj TbcPfjEmissor { get; set; }
        public virtual TbcPfjEndereco PfjEnderecoColeta { get; set; }
        public virtual TbcPfjEndereco TbcPfjEnderecoDestinatario { get; set; }
        public virtual TbcPfjEndereco PfjEnderecoEntrega { get; set; }
        public virtual TbcPfj PfjSacado { get; set; }
        /// <summary>
        /// Both redespacho and the main carrier point at TbcTransportadora, matching IdRedespacho
        /// and IdTransportadora.
        /// </summary>
        public virtual TbcTransportadora TbcRedespacho { get; set; }
        public virtual LnfRegistroExportacao LnfRegistroExportacao { get; set; }
        public virtual TbcTransportadora TbcTransportadora { get; set; }
        public virtual MvdDocumentoSerie MvdDocumentoSerie { get; set; }

        public virtual ICollection<LnfNotaFiscalSaidaImpostoSum> LnfNotaFiscalSaidaImpostoSum { get; set; }
        public virtual ICollection<LjvAtendimentoDocFiscal> LjvAtendimentoDocFiscais { get; set; }
        public virtual ICollection<LnfNotaFiscalAtendimento> LnfNotaFiscalAtendimentos { get; set; }
        public virtual ICollection<LnfNotaFiscalCc> LnfNotaFiscalCcs { get; set; }
        public virtual ICollection<LnfNotaFiscalCupomReferenciado> LnfNotaFiscalCupomReferenciados { get; set; }
        public virtual ICollection<LnfNotaFiscalItemSaida> LnfNotaFiscalItemSaidas { get; set; }
        public virtual ICollection<LnfNotaFiscalLog> LnfNotaFiscalLogs { get; set; }
        public virtual ICollection<LnfNotaFiscalPagamento> LnfNotaFiscalPagamentos { get; set; }
        public virtual ICollection<LnfNotaFiscalRateio> LnfNotaFiscalRateios { get; set; }
        public virtual ICollection<LnfNotaFiscalSaidaAtendimento> LnfNotaFiscalSaidaAtendimentos { get; set; }
        public virtual ICollection<LnfNotaFiscalSaidaFatura> LnfNotaFiscalSaidaFaturas { get; set; }
        /// <summary>
        /// A single reference, not a collection: the integration request's own key is
        /// IdNotaFiscalSaida, so at most one request can exist per note.
        /// </summary>
        public virtual LnfNotaFiscalSaidaIntegracaoFiscal LnfNotaFiscalSaidaIntegracaoFiscal { get; set; }
        public virtual ICollection<LnfNotaFiscalSaidaLogIntegracaoFiscal> LnfNotaFiscalSaidaLogIntegracaoFiscals { get; set; }
        public virtual ICollection<LnfNotaFiscalSaidaRomaneio> LnfNotaFiscalSaidaRomaneios { get; set; }
        public virtual ICollection<LnfNotaFiscalXml> LnfNotaFiscalXmls { get; set; }
        public virtual ICollection<StkRomaneioNf> StkRomaneioNfs { get; set; }
    }
}
