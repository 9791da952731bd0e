/*
 * Typed classes for a nested object graph of lnfNotaFiscalSaida records. The path is query, then
 * data, then lnfNotaFiscalSaida, whose items list holds one Item per record. Each Item mixes
 * scalar header columns with related objects and child lists whose types come from the imported
 * Common namespace. No class here has logic or initial values. Every reference and list is null,
 * and every non-nullable number or bool is 0 or false, until something assigns it. Code walking
 * query.data.lnfNotaFiscalSaida.items must check for null at each step.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;
using System;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;

public class LnfNotaFiscalSaidaRequestQuery
{
    public Rootobject query { get; set; }
    public class Rootobject
    {
        public Data data { get; set; }
    }

    public class Data
    {
        public LnfNotaFiscalSaida lnfNotaFiscalSaida { get; set; }
    }

    public class LnfNotaFiscalSaida
    {
        public List<Item> items { get; set; }
    }

    /// <summary>
    /// One record. Other query classes have nested classes with the same simple names (Item, Data,
    /// Rootobject), but those are separate types, so outside code must qualify them, for example
    /// LnfNotaFiscalSaidaRequestQuery.Item.
    /// </summary>
    public class Item
    {
        #region Integracao
        public int IdBeltaro { get; set; }
        #endregion

        #region Nota Fiscal
        /// <summary>
        /// A 64-bit key, unlike the int ids around it; casting it to int loses any value above
        /// 2,147,483,647.
        /// </summary>
        public long IdNotaFiscalSaida { get; set; }

        public short IdDocumentoTipo { get; set; }

        public int IdFilialPfj { get; set; }
        public int IdOperacaoFinalidade { get; set; }
        public string NaturezaOperacao { get; set; }
        public int IdPfjEmissor { get; set; }
        public int IdPfjDestinatario { get; set; }
        public int? IdPfjSacado { get; set; }
        public int? IdPfjAOrdem { get; set; }
        public int? IdCondicaoPagamento { get; set; }
        public short? LxOrigemNf { get; set; }
        public short? LxFinalidadeEmissaoNf { get; set; }
        /// <summary>
        /// Non-nullable, like LxStatusIntegracaoFiscal, so an unset value reads as 0 and cannot be
        /// told apart from an explicit 0.
        /// </summary>
        public short LxIndicadorPresenca { get; set; }
        public DateTime? DataFiscal { get; set; }
        public DateTime? DataEmissao { get; set; }
        public DateTime? DataEntradaSaida { get; set; }
        public int IdDocSerie { get; set; }
        public string NfSerie { get; set; }
        /// <summary>
        /// NfNumero is long? while Nfop below is a non-nullable int, so copying one into the other
        /// needs a null check and a range check: a number above 2,147,483,647 does not fit in Nfop.
        /// </summary>
        public long? NfNumero { get; set; }
        public string NfDanfeChave { get; set; }
        public long? ExIdMidNf { get; set; }
        /// <summary>
        /// The amounts are decimal?, so a missing amount stays null rather than 0m; sums need a
        /// fallback, for example (ValorFrete ?? 0) + (ValorSeguro ?? 0).
        /// </summary>
        public decimal? ValorTotalNf { get; set; }
        /// <summary>
        /// A byte holds only 0 to 255, and an absent value becomes 0.
        /// </summary>
        public byte LxModalidadeFrete { get; set; }
        public decimal? ValorFrete { get; set; }
        public decimal? ValorSeguro { get; set; }
        public decimal? ValorDespesa { get; set; }
        public decimal? ValorDescontoItem { get; set; }
        public decimal? ValorDescontoNf { get; set; }
        public decimal? ValorAcrescimoItem { get; set; }
        public decimal? ValorAcrescimoNf { get; set; }
        public decimal? ValorImpostoAgregado { get; set; }
        public string ObsNotaFiscal { get; set; }
        public string ObsSistema { get; set; }
        public short? LxStatusNfe { get; set; }
        public int? QtdeVolumes { get; set; }
        public string EspecieVolumes { get; set; }
        public string NumeroVolumes { get; set; }
        public string MarcaVolumes { get; set; }
        public decimal? PesoBruto { get; set; }
        public string PlacaVeiculo { get; set; }
        public string UfPlacaVeiculo { get; set; }
        public int? IdTransportadora { get; set; }
        public int? IdRedespacho { get; set; }
        /// <summary>
        /// This and the other non-nullable bools (IndicaConsumoFinal, IndicaCertificadoA3,
        /// IndicaNfGera) read as false when never set.
        /// </summary>
        public bool IndicaNfIntegrada { get; set; }
        public DateTime? DataHoraAutorizacaoNfe { get; set; }
        public int? ExIdLoja { get; set; }
        public short LxStatusIntegracaoFiscal { get; set; }
        public bool IndicaConsumoFinal { get; set; }
        public string MotivoCancelamento { get; set; }
        public DateTime? DataHoraCancelamento { get; set; }
        public string ProtocoloAutorizacao { get; set; }
        public string ProtocoloCancelamento { get; set; }
        public int? IdRegistroExportacao { get; set; }
        public short? IdUfEmbarque { get; set; }
        public string LocalEmbarque { get; set; }
        public string LocalDespacho { get; set; }
        public bool IndicaCertificadoA3 { get; set; }
        public short? LxIndicadorFormaPgto { get; set; }
        public int? IdPfjEnderecoColeta { get; set; }
        public int? IdPfjEnderecoEntrega { get; set; }
        public int? IdPfjEnderecoDestinatario { get; set; }
        public bool IndicaNfGera { get; set; }
        public int? IdIntermediadorTransacao { get; set; }
        public short? LxIndicadorIntermediador { get; set; }
        public string ObsNotaFiscalFisco { get; set; }
        /// <summary>
        /// Header values the Dome profile reads under these names: series (Seop), number (Nfop),
        /// access key, operation, exit and cancellation dates, cancellation reason, and the
        /// recipient's state registration as text (Nedp).
        /// </summary>
        public string Seop { get; set; }
        public int Nfop { get; set; }
        public string CHAVE_NFE { get; set; }
        public DateTime? Dtop { get; set; }
        public DateTime? EMIS { get; set; }
        public DateTime? DtcancelamentoEx { get; set; }
        public string Motivocanc { get; set; }
        public string Nedp { get; set; }
        #endregion
        #region Listas

        #endregion
        #region Objetos
        /// <summary>
        /// Each related object is null unless filled, independently of the scalar Id fields above;
        /// nothing in the class keeps an object and an Id consistent.
        /// </summary>
        public MvdDocumentoSerie MvdDocumentoSerie { get; set; }
        public LcfModeloFiscal LcfModeloFiscal { get; set; }
        /// <summary>
        /// Four properties share the type TbcPfj (PfjEnderecoColeta, TbcPfjEmissor,
        /// TbcPfjDestinatario, TbcPfj), so only the property name tells them apart.
        /// </summary>
        public TbcPfj PfjEnderecoColeta { get; set; }
        public TbcPfj TbcPfjEmissor { get; set; }
        public LnfCondicaoPagamento? CondicaoPagamento { get; set; }
        public LcfOperacaoFinalidade OperacaoFinalidade { get; set; }
        public TbcFilial FilialPfj { get; set; }
        /// <summary>
        /// The child lists are null, not empty, when not set; iterate them behind a null check or
        /// with ?? and an empty list.
        /// </summary>
        public List<LnfNotaFiscalCc> LnfNotaFiscalCcs { get; set; }
        public TbcPfjEndereco TbcPfjEnderecoDestinatario { get; set; }
        public List<LnfNotaFiscalPagamento> LnfNotaFiscalPagamentos { get; set; }
        public TbcPfj TbcPfjDestinatario { get; set; }
        /// <summary>
        /// TbcTransportadora and TbcRedespacho have the same type and differ only by property name.
        /// </summary>
        public TbcTransportadora TbcTransportadora { get; set; }
        public TbcTransportadora TbcRedespacho { get; set; }
        public TbcIntermediadorTransacao TbcIntermediadorTransacao { get; set; }
        public List<LnfNotaFiscalItemSaida> LnfNotaFiscalItemSaidas { get; set; }
        public TbcPjsa TbcPjsa { get; set; }
        public TbcNlEmpr TbcNlEmpr { get; set; }
        public TbcPfj TbcPfj { get; set; }
        #endregion
    }
}
