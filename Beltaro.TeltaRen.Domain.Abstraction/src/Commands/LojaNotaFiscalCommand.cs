/*
 * Describes one LojaNotaFiscalCommand as a tree: the header, its LojaNotaFiscalItens, and each
 * item's LojaNotaFiscalImpostos, plus a FornecedorCommand. The using directive brings in the
 * Beltaro.TeltaRen.Entity types that several header fields use. Every member is a plain
 * auto-property, so totals, status and cancellation fields are stored as supplied, and nothing
 * derives or checks one from another.
 */
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class LojaNotaFiscalCommand
    {
        /// <summary>
        /// Non-nullable strings without initializers; they stay null until set, and nothing
        /// enforces a value.
        /// </summary>
        public string NfNumero { get; set; }
        public string SerieNf { get; set; }
        public string CodigoFilial { get; set; }
        public DateTime Emissao { get; set; }
        public DateTime? DataEntradaSaida { get; set; }
        public string? CnpjCpfTerceiro { get; set; }
        public TipoTerceiro? TipoTerceiro { get; set; }
        public string? CodigoTerceiro { get; set; }
        public string? RomaneioProduto { get; set; }
        public string? Responsavel { get; set; }
        public bool? Recebimento { get; set; }
        public decimal? QtdeTotal { get; set; }
        public decimal? PesoLiquido { get; set; }
        public decimal? PesoBruto { get; set; }
        public int? Volumes { get; set; }
        public string? TipoVolume { get; set; }
        public string? MarcaVolume { get; set; }
        public decimal? Frete { get; set; }
        public decimal? Seguro { get; set; }
        /// <summary>
        /// FreteAPagar, TipoOrigem, StatusNfe, TipoEmissaoNfe, FinEmissaoNfe and
        /// IndicaPresencaComprador use Beltaro.TeltaRen.Entity types without ?, while TipoTerceiro
        /// is declared nullable.
        /// </summary>
        public FretePagoAPagar_Neo FreteAPagar { get; set; }
        public decimal? ValorTotalItens { get; set; }
        public decimal? Desconto { get; set; }
        public decimal? Encargo { get; set; }
        /// <summary>
        /// Not computed from ValorTotalItens, Frete, Seguro, Desconto or Encargo; all of these are
        /// independent nullable decimals.
        /// </summary>
        public decimal? ValorTotal { get; set; }
        public string? Obs { get; set; }
        public string? TranspCnpj { get; set; }
        public bool IndicaConsumidorFinal { get; set; }
        public decimal? ValorImpostoAgregar { get; set; }
        public DateTime? DataCancelamento { get; set; }
        public decimal? ValorCancelado { get; set; }
        /// <summary>
        /// Typed decimal? here, while EntradasCommand stores its QtdeCancelada as int?.
        /// </summary>
        public decimal? QtdeCancelada { get; set; }
        public TipoOrigemLoja_Neo TipoOrigem { get; set; }
        public string? ChaveNfe { get; set; }
        public string? ProtocoloAutorizacaoNfe { get; set; }
        public DateTime? DataAutorizacaoNfe { get; set; }
        public StatusNfeEnum_Neo StatusNfe { get; set; }
        public string? MotivoCancelamentoNfe { get; set; }
        public TipoEmissaoNfe_Neo TipoEmissaoNfe { get; set; }
        public FinEmissaoNfe_Neo FinEmissaoNfe { get; set; }
        public string? RegistroDpec { get; set; }
        public DateTime? DataRegistroDpec { get; set; }
        public string? ProtocoloCancelamentoNfe { get; set; }
        public string? SerieNfReferenciada { get; set; }
        public DateTime? DataContingencia { get; set; }
        public string? JustificativaContingencia { get; set; }
        public string? ObsInteresseFisco { get; set; }
        public string? InformacaoComplementar { get; set; }
        public IndicaPresencaComprador_Neo IndicaPresencaComprador { get; set; }
        /// <summary>
        /// UtcDataSaida and UtcEmissao are nullable bytes, but UtcDataAutorizacaoNfe is a
        /// non-nullable byte that reads 0 when unset; all three are limited to 0–255.
        /// </summary>
        public byte? UtcDataSaida { get; set; }
        public byte? UtcEmissao { get; set; }
        public string? Transportadora { get; set; }
        public byte UtcDataAutorizacaoNfe { get; set; }
        public decimal? ValorAproxImpostos { get; set; }
        public string? NumeroConhecimentoRelacionado { get; set; }
        public int? IdIntermediador { get; set; }
        public bool? PgtoIntermediador { get; set; }
        public int IdOperacaoFinalidade { get; set; }
        /// <summary>
        /// A plain bool, so an unset value reads as false.
        /// </summary>
        public bool MovimentaEstoque { get; set; }
        /// <summary>
        /// Nullable here, whereas EntradasCommand uses a plain bool for the same name.
        /// </summary>
        public bool? NotaCancelada { get; set; }
        public virtual FornecedorCommand FornecedorCommand { get; set; }
        public virtual List<LojaNotaFiscalItemCommand> LojaNotaFiscalItens { get; set; }
    }
}
