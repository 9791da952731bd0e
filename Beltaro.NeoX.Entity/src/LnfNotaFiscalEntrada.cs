/*
 * Carries one invoice header: identification, parties, dates, status codes, totals and notes, all
 * as settable properties with no logic. Eleven reference navigations point to lookup rows such as
 * TbcFilial, four TbcPfj roles and two TbcTransportadora references. Sixteen collections plus one
 * single reference hold dependent rows. The constructor fills every collection with an empty
 * HashSet, so children can be added to a new instance at once; scalar keys and navigations are
 * separate properties, so setting one leaves the other unchanged.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ENTRADA.
    /// </summary>
    public partial class LnfNotaFiscalEntrada
    {
        /// <summary>
        /// All sixteen collections are created here; a collection property added later without an
        /// initialiser here would be null on new instances.
        /// </summary>
        public LnfNotaFiscalEntrada()
        {
            LnfNotaFiscalEntradaImpostoSum = new HashSet<LnfNotaFiscalEntradaImpostoSum>();
            LjvAtendimentoDocFiscais = new HashSet<LjvAtendimentoDocFiscal>();
            LnfNotaFiscalAtendimentos = new HashSet<LnfNotaFiscalAtendimento>();
            LnfNotaFiscalCcs = new HashSet<LnfNotaFiscalCc>();
            LnfNotaFiscalCupomReferenciados = new HashSet<LnfNotaFiscalCupomReferenciado>();
            LnfNotaFiscalEntradaAtendimentos = new HashSet<LnfNotaFiscalEntradaAtendimento>();
            LnfNotaFiscalEntradaFaturas = new HashSet<LnfNotaFiscalEntradaFatura>();
            LnfNotaFiscalEntradaIntegracaoDomes = new HashSet<LnfNotaFiscalEntradaIntegracaoDome>();
            LnfNotaFiscalEntradaLogIntegracaoFiscals = new HashSet<LnfNotaFiscalEntradaLogIntegracaoFiscal>();
            LnfNotaFiscalEntradaRomaneios = new HashSet<LnfNotaFiscalEntradaRomaneio>();
            LnfNotaFiscalItemEntradas = new HashSet<LnfNotaFiscalItemEntrada>();
            LnfNotaFiscalLogs = new HashSet<LnfNotaFiscalLog>();
            LnfNotaFiscalPagamentos = new HashSet<LnfNotaFiscalPagamento>();
            LnfNotaFiscalRateios = new HashSet<LnfNotaFiscalRateio>();
            LnfNotaFiscalXmls = new HashSet<LnfNotaFiscalXml>();
            StkRomaneioNfs = new HashSet<StkRomaneioNf>();
        }

        /// <summary>
        /// The primary key is a long, unlike most keys in this model, so related rows such as
        /// LnfNotaFiscalCc and LnfNotaFiscalAtendimento hold it in long? columns.
        /// </summary>
        public long IdNotaFiscalEntrada { get; set; }
        public string CnpjDestinatario { get; set; }
        public string CnpjEmissor { get; set; }
        /// <summary>
        /// All five dates are nullable, so a missing DataEmissao reads as null, not
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? DataEmissao { get; set; }
        public DateTime? DataEntradaSaida { get; set; }
        public DateTime? DataFiscal { get; set; }
        public DateTime? DataHoraAutorizacaoNfe { get; set; }
        public DateTime? DataHoraCancelamento { get; set; }
        public string EcfChaveNfeLoja { get; set; }
        public string EcfModelo { get; set; }
        public int? EcfNrCoo { get; set; }
        public int? EcfNrOrdem { get; set; }
        public int? ExIdLoja { get; set; }
        public long? ExIdMidNf { get; set; }
        public int? IdCondicaoPagamento { get; set; }
        /// <summary>
        /// IdDocSerie, IdDocumentoTipo and IdFilialPfj are required; IdDocumentoTipo is a short, so
        /// assigning an int needs a cast.
        /// </summary>
        public int IdDocSerie { get; set; }
        public short IdDocumentoTipo { get; set; }
        public int IdFilialPfj { get; set; }
        public int? IdIntermediadorTransacao { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdModeloFiscal { get; set; }
        public int? IdOperacaoFinalidade { get; set; }
        /// <summary>
        /// The four party keys are nullable ints, each beside a TbcPfj navigation; because all four
        /// navigations share one type, swapping them compiles without error.
        /// </summary>
        public int? IdPfjAOrdem { get; set; }
        public int? IdPfjDestinatario { get; set; }
        public int? IdPfjEmissor { get; set; }
        public int? IdPfjSacado { get; set; }
        /// <summary>
        /// IdRedespacho and IdTransportadora sit beside two TbcTransportadora navigations, so the
        /// same type-mixing risk applies.
        /// </summary>
        public int? IdRedespacho { get; set; }
        public int? IdTransportadora { get; set; }
        /// <summary>
        /// These five flags are non-nullable bools, so each is false on a new instance.
        /// </summary>
        public bool IndicaCertificadoA3 { get; set; }
        public bool IndicaNfGera { get; set; }
        public bool IndicaNfImportacao { get; set; }
        public bool IndicaNfIntegrada { get; set; }
        public bool IndicaNfPropria { get; set; }
        /// <summary>
        /// The Lx* codes mix short?, byte? and one required short, LxStatusIntegracaoFiscal, which
        /// reads 0 until set; this class gives no meaning to any value.
        /// </summary>
        public short? LxFinalidadeEmissaoNf { get; set; }
        public short? LxIndicadorFormaPgto { get; set; }
        public short? LxIndicadorIntermediador { get; set; }
        public short? LxIndicadorPresenca { get; set; }
        public byte? LxModalidadeFrete { get; set; }
        public short? LxOrigemNf { get; set; }
        public short LxStatusIntegracaoFiscal { get; set; }
        public short? LxStatusNfe { get; set; }
        public byte? LxStatusRecebimento { get; set; }
        public string MotivoCancelamento { get; set; }
        public string NaturezaOperacao { get; set; }
        public string NfDanfeChave { get; set; }
        /// <summary>
        /// NfNumero is a nullable long, matching LnfInutilizacaoNf.NfNumero, while the
        /// LnfInutilizacao range bounds are int.
        /// </summary>
        public long? NfNumero { get; set; }
        public string NfSerie { get; set; }
        public int? NrAvisoRecebto { get; set; }
        public string ObsNotaFiscal { get; set; }
        public string ObsSistema { get; set; }
        public string ProtocoloAutorizacao { get; set; }
        public string ProtocoloCancelamento { get; set; }
        /// <summary>
        /// Every amount is a nullable decimal, and ValorTotalNf is stored, not derived. Code
        /// adding, say, ValorFrete and ValorSeguro must handle null, since 100m plus a null
        /// decimal? yields null in C#.
        /// </summary>
        public decimal? ValorAcrescimoItem { get; set; }
        public decimal? ValorAcrescimoNf { get; set; }
        public decimal? ValorDescontoItem { get; set; }
        public decimal? ValorDescontoNf { get; set; }
        public decimal? ValorDespesa { get; set; }
        public decimal? ValorFrete { get; set; }
        public decimal? ValorImpostoAgregado { get; set; }
        public decimal? ValorSeguro { get; set; }
        public decimal? ValorTotalNf { get; set; }
        public string VersaoNfeImportacao { get; set; }
        public string ObsNotaFiscalFisco { get; set; }

        public virtual LnfCondicaoPagamento LnfCondicaoPagamento { get; set; }
        public virtual TbcFilial TbcFilialPfj { get; set; }
        public virtual TbcIntermediadorTransacao TbcIntermediadorTransacao { get; set; }
        public virtual LcfModeloFiscal LcfModeloFiscal { get; set; }
        public virtual LcfOperacaoFinalidade LcfOperacaoFinalidade { get; set; }
        public virtual TbcPfj TbcPfjAOrdem { get; set; }
        public virtual TbcPfj TbcPfjDestinatario { get; set; }
        public virtual TbcPfj TbcPfjEmissor { get; set; }
        public virtual TbcPfj TbcPfjSacado { get; set; }
        public virtual TbcTransportadora TbcRedespacho { get; set; }
        public virtual TbcTransportadora TbcTransportadora { get; set; }

        public virtual ICollection<LnfNotaFiscalEntradaImpostoSum> LnfNotaFiscalEntradaImpostoSum { get; set; }
        public virtual ICollection<LjvAtendimentoDocFiscal> LjvAtendimentoDocFiscais { get; set; }
        public virtual ICollection<LnfNotaFiscalAtendimento> LnfNotaFiscalAtendimentos { get; set; }
        public virtual ICollection<LnfNotaFiscalCc> LnfNotaFiscalCcs { get; set; }
        public virtual ICollection<LnfNotaFiscalCupomReferenciado> LnfNotaFiscalCupomReferenciados { get; set; }
        public virtual ICollection<LnfNotaFiscalEntradaAtendimento> LnfNotaFiscalEntradaAtendimentos { get; set; }
        public virtual ICollection<LnfNotaFiscalEntradaFatura> LnfNotaFiscalEntradaFaturas { get; set; }
        public virtual ICollection<LnfNotaFiscalEntradaIntegracaoDome> LnfNotaFiscalEntradaIntegracaoDomes { get; set; }
        /// <summary>
        /// This is the only single-valued dependent reference; the constructor leaves it
        /// uninitialised, so it stays null until loaded or assigned.
        /// </summary>
        public virtual LnfNotaFiscalEntradaIntegracaoFiscal LnfNotaFiscalEntradaIntegracaoFiscal { get; set; }
        public virtual ICollection<LnfNotaFiscalEntradaLogIntegracaoFiscal> LnfNotaFiscalEntradaLogIntegracaoFiscals { get; set; }
        public virtual ICollection<LnfNotaFiscalEntradaRomaneio> LnfNotaFiscalEntradaRomaneios { get; set; }
        public virtual ICollection<LnfNotaFiscalItemEntrada> LnfNotaFiscalItemEntradas { get; set; }
        public virtual ICollection<LnfNotaFiscalLog> LnfNotaFiscalLogs { get; set; }
        public virtual ICollection<LnfNotaFiscalPagamento> LnfNotaFiscalPagamentos { get; set; }
        public virtual ICollection<LnfNotaFiscalRateio> LnfNotaFiscalRateios { get; set; }
        public virtual ICollection<LnfNotaFiscalXml> LnfNotaFiscalXmls { get; set; }
        public virtual ICollection<StkRomaneioNf> StkRomaneioNfs { get; set; }
    }
}
