/*
 * Shared shape of a store invoice: header keys, counterparty, volumes, monetary totals, NF-e
 * authorization and cancellation data, contingency and intermediary fields, and the item list.
 * AddLojaNotaFiscalCommand and AddLojaNotaFiscalCommandV1 derive from it and add the
 * classification fields as strings or as enums. Most money and quantity fields are nullable, so an
 * absent value stays distinguishable from zero.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Pipe;
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddLojaNotaFiscalCommandBase
    {
        /// <summary>
        /// NfNumero is a string here, while AddLojaNotaFiscalReferenciadaItemCommandV1 holds it as
        /// a long; with SerieNf and CodigoFilial it forms the same three keys that
        /// AddLojaEstoqueMovimentoResult returns.
        /// </summary>
        public string NfNumero { get; set; }

        public string SerieNf { get; set; }

        public string
            CodigoFilial
        {
            get;
            set;
        } // Não é validado! Porque, está sendo preenchido conforme é identificado que o codigo da filial é alterado!

        /// <summary>
        /// Non-nullable, so an omitted emission date becomes DateTime.MinValue, while
        /// DataEntradaSaida stays null instead.
        /// </summary>
        public DateTime Emissao { get; set; }

        public DateTime? DataEntradaSaida { get; set; }

        public string CnpjCpfTerceiro { get; set; }

        public string CodigoTerceiro { get; set; }

        public string RomaneioProduto { get; set; }

        public string Responsavel { get; set; }

        public bool? Recebimento { get; set; }

        public decimal? QtdeTotal { get; set; }

        public decimal? PesoLiquido { get; set; }

        public decimal? PesoBruto { get; set; }

        public int? Volumes { get; set; }

        public string TipoVolume { get; set; }

        public string MarcaVolume { get; set; }

        /// <summary>
        /// Freight, insurance, item total, discount, charges and grand total are independent
        /// nullable decimals, and no sum between them is checked in this type.
        /// </summary>
        public decimal? Frete { get; set; }

        public decimal? Seguro { get; set; }

        public decimal? ValorTotalItens { get; set; }

        public decimal? Desconto { get; set; }

        public decimal? Encargo { get; set; }

        public decimal? ValorTotal { get; set; }

        public string Obs { get; set; }

        public string TranspCnpj { get; set; }

        public bool IndicaConsumidorFinal { get; set; }

        public decimal? ValorImpostoAgregar { get; set; }

        public DateTime? DataCancelamento { get; set; }

        public decimal? ValorCancelado { get; set; }

        public decimal? QtdeCancelada { get; set; }

        public string ChaveNfe { get; set; }

        public string ProtocoloAutorizacaoNfe { get; set; }

        public DateTime? DataAutorizacaoNfe { get; set; }

        public string MotivoCancelamentoNfe { get; set; }

        public string RegistroDpec { get; set; }

        public DateTime? DataRegistroDpec { get; set; }

        public string ProtocoloCancelamentoNfe { get; set; }

        public string SerieNfReferenciada { get; set; }

        public DateTime? DataContingencia { get; set; }

        public string JustificativaContingencia { get; set; }

        public string ObsInteresseFisco { get; set; }

        public string InformacaoComplementar { get; set; }

        /// <summary>
        /// The Utc fields are bytes, 0–255; UtcDataAutorizacaoNfe is non-nullable and defaults to
        /// 0, while UtcDataSaida and UtcEmissao default to null.
        /// </summary>
        public byte? UtcDataSaida { get; set; }

        public byte? UtcEmissao { get; set; }

        public string Transportadora { get; set; }

        public byte UtcDataAutorizacaoNfe { get; set; }

        public decimal? ValorAproxImpostos { get; set; }

        public string NumeroConhecimentoRelacionado { get; set; }

        /// <summary>
        /// IdIntermediador and PgtoIntermediador are both nullable, so an invoice without an
        /// intermediary can carry null in both.
        /// </summary>
        public int? IdIntermediador { get; set; }

        public bool? PgtoIntermediador { get; set; }

        /// <summary>
        /// Non-nullable int and bool, so omitted values become 0 and false.
        /// </summary>
        public int IdOperacaoFinalidade { get; set; }

        public bool MovimentaEstoque { get; set; }

        public bool? NotaCancelada { get; set; }

        /// <summary>
        /// Not initialized here; it is null until assigned, so an invoice sent without items has a
        /// null collection rather than an empty one.
        /// </summary>
        public virtual ICollection<AddLojaNotaFiscalItemCommand> LojaNotaFiscalItens { get; set; }
    }
}
