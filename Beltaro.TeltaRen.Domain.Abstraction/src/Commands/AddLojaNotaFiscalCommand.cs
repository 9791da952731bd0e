/*
 * Carries the header fields of a MediatR request, with its lines nested as
 * AddLojaNotaFiscalItemCommand objects in LojaNotaFiscalItens. The class has no logic and no
 * initializers. Unset strings and the item collection stay null. Unset non-nullable value types
 * take their zero value, and unset enums take the member whose value is 0. The nullable value
 * types let a caller leave a value absent, which is different from sending zero.
 */
using Beltaro.TeltaRen.Entity;
using MediatR;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    /// <summary>
    /// Implementing IRequest&lt;LojaNotaFiscal&gt; makes IMediator.Send return a LojaNotaFiscal for
    /// this request. Changing the type argument changes what every sender of this command receives
    /// back.
    /// </summary>
    public class AddLojaNotaFiscalCommand : IRequest<LojaNotaFiscal>
    {
        public string NfNumero { get; set; }
        public string SerieNf { get; set; }
        public string CodigoFilial { get; set; }
        public DateTime Emissao { get; set; }
        public DateTime? DataEntradaSaida { get; set; }
        public string CnpjCpfTerceiro { get; set; }
        public TipoTerceiro? TipoTerceiro { get; set; }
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
        public decimal? Frete { get; set; }
        public decimal? Seguro { get; set; }
        /// <summary>
        /// FreteAPagar and the other non-nullable enum properties below cannot be absent. An
        /// omitted value reads as the member whose numeric value is 0, so it cannot be told apart
        /// from an explicit choice of that member.
        /// </summary>
        public FretePagoAPagar FreteAPagar { get; set; }
        public decimal? ValorTotalItens { get; set; }
        public decimal? Desconto { get; set; }
        public decimal? Encargo { get; set; }
        public decimal? ValorTotal { get; set; }
        public string Obs { get; set; }
        public string TranspCnpj { get; set; }
        public bool? NotaCancelada { get; set; }
        /// <summary>
        /// Non-nullable bool, so an omitted value reads as false. Recebimento and NotaCancelada are
        /// bool? and can be null instead.
        /// </summary>
        public bool IndicaConsumidorFinal { get; set; }
        public decimal? ValorImpostoAgregar { get; set; }
        public DateTime? DataCancelamento { get; set; }
        public decimal? ValorCancelado { get; set; }
        public decimal? QtdeCancelada { get; set; }
        public TipoOrigemLoja TipoOrigem { get; set; }
        public string ChaveNfe { get; set; }
        public string ProtocoloAutorizacaoNfe { get; set; }
        public DateTime? DataAutorizacaoNfe { get; set; }
        public StatusNfeEnum StatusNfe { get; set; }
        public string MotivoCancelamentoNfe { get; set; }
        public TipoEmissaoNfe TipoEmissaoNfe { get; set; }
        public FinEmissaoNfe FinEmissaoNfe { get; set; }
        public string RegistroDpec { get; set; }
        public DateTime? DataRegistroDpec { get; set; }
        public string ProtocoloCancelamentoNfe { get; set; }
        public string SerieNfReferenciada { get; set; }
        public DateTime? DataContingencia { get; set; }
        public string JustificativaContingencia { get; set; }
        public string ObsInteresseFisco { get; set; }
        public string InformacaoComplementar { get; set; }
        public IndicaPresencaComprador IndicaPresencaComprador { get; set; }
        /// <summary>
        /// The two UTC fields here are byte?, but UtcDataAutorizacaoNfe below is a plain byte that
        /// reads 0 when omitted. All three hold only 0 to 255.
        /// </summary>
        public byte? UtcDataSaida { get; set; }
        public byte? UtcEmissao { get; set; }
        public string Transportadora { get; set; }
        public byte UtcDataAutorizacaoNfe { get; set; }
        public decimal? ValorAproxImpostos { get; set; }
        public string NumeroConhecimentoRelacionado { get; set; }
        public int? IdIntermediador { get; set; }
        public bool? PgtoIntermediador { get; set; }
        /// <summary>
        /// Non-nullable int, so an omitted value arrives as 0 rather than null, unlike
        /// IdIntermediador above.
        /// </summary>
        public int IdOperacaoFinalidade { get; set; }
        public bool MovimentaEstoque { get; set; }
        /// <summary>
        /// Not initialized, so this stays null until a caller assigns a collection. Code that
        /// iterates it must check for null first.
        /// </summary>
        public virtual ICollection<AddLojaNotaFiscalItemCommand> LojaNotaFiscalItens { get; set; }
    }
}
