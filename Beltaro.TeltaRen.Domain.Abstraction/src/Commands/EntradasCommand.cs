/*
 * Describes one EntradasCommand as a three-level tree: the header, its EntradasItemCommands, and
 * each item's EntradasImpostoCommands, plus a ClientesVarejoCommand and a FornecedorCommand for
 * the other party. All members are settable auto-properties with no logic, so every total, flag
 * and tax figure arrives as supplied and nothing checks it against the items. The navigation
 * members are virtual, so a subclass or proxy can override them.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class EntradasCommand
    {
        /// <summary>
        /// Non-nullable strings with no initializer: they are null until set, and nothing here
        /// enforces a value.
        /// </summary>
        public string NfEntrada { get; set; }
        public string Filial { get; set; }
        public string FilialCodigo { get; set; }
        public int IdOperacaoFinalidade { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so an unset value reads as DateTime.MinValue, not null.
        /// </summary>
        public DateTime Recebimento { get; set; }
        public DateTime Emissao { get; set; }
        public decimal? Frete { get; set; }
        public decimal? Seguro { get; set; }
        public decimal? Desconto { get; set; }
        public decimal? Encargo { get; set; }
        public decimal? IpiValor { get; set; }
        public decimal? IcmsBase { get; set; }
        public decimal? IcmsValor { get; set; }
        /// <summary>
        /// Header totals are independent values. For example, two items with QtdeItem 3 and 2 do
        /// not make this 5 unless the caller sets it.
        /// </summary>
        public decimal? QtdeTotal { get; set; }
        public decimal? ValorTotal { get; set; }
        public byte? FreteAPagar { get; set; }
        public string? TransportadoraPagar { get; set; }
        public decimal? ValorFreteTransportadora { get; set; }
        public string? NfEntradaConhecimento { get; set; }
        public string? Moeda { get; set; }
        public string? Obs { get; set; }
        /// <summary>
        /// Peso and PesoBruto are non-nullable and default to 0, while the item-level Peso is
        /// nullable.
        /// </summary>
        public decimal Peso { get; set; }
        public decimal PesoBruto { get; set; }
        public int? Embalagens { get; set; }
        public decimal? ValorAdicional { get; set; }
        public decimal? IpiAdicional { get; set; }
        public string? TipoVolume { get; set; }
        public string? SerieNfEntrada { get; set; }
        public short? AgrupamentoItens { get; set; }
        public decimal? IcmsIsento { get; set; }
        public decimal? IcmsOutros { get; set; }
        public decimal? Inss { get; set; }
        public int? NumeroConferencia { get; set; }
        public decimal? PorcDesconto { get; set; }
        public decimal? PorcEncargo { get; set; }
        public bool? PorcDescontoDigitado { get; set; }
        public decimal? ValorImpostoAgregar { get; set; }
        public decimal? ValorSubItens { get; set; }
        public byte? ItemDigitado { get; set; }
        public decimal? DescontoBruto { get; set; }
        public int? EspecieSerie { get; set; }
        /// <summary>
        /// NotaCancelada is a plain bool while DataCancelamento, QtdeCancelada and ValorCancelado
        /// are nullable. Nothing links them, so a true flag with null details can be represented.
        /// </summary>
        public bool NotaCancelada { get; set; }
        public DateTime? DataCancelamento { get; set; }
        /// <summary>
        /// Typed int?, so only whole counts fit; LojaNotaFiscalCommand uses decimal? for the same
        /// name.
        /// </summary>
        public int? QtdeCancelada { get; set; }
        public decimal? ValorCancelado { get; set; }
        public bool? NotaComplementar { get; set; }
        public int? SequencialUnico { get; set; }
        public DateTime? DataGeracaoNsu { get; set; }
        public string? ChaveNfe { get; set; }
        public string? ProtocoloAutorizacaoNfe { get; set; }
        public DateTime? DataAutorizacaoNfe { get; set; }
        public string? ProtocoloCancelamentoNfe { get; set; }
        public short? StatusNfe { get; set; }
        public string? MotivoCancelamentoNfe { get; set; }
        public string? RegistroDpec { get; set; }
        public DateTime? DataRegistroDpec { get; set; }
        public string? ObsInteresseFisco { get; set; }
        public string? CfopCancelamento { get; set; }
        public DateTime? DataContingencia { get; set; }
        public string? JustificativaContingencia { get; set; }
        public string? VeiculoPlaca { get; set; }
        public string? UfPlacaVeiculo { get; set; }
        public string? InformacaoComplementar { get; set; }
        public string? MarcaVolumes { get; set; }
        public string? NumeracaoVolumes { get; set; }
        public DateTime? DataHoraEmissao { get; set; }
        public byte IndicaPresencaComprador { get; set; }
        public int? IdIntermediador { get; set; }
        public string? ChaveNfeRef { get; set; }
        public decimal? ValorConsumido { get; set; }
        public decimal? ValorTerceiro { get; set; }
        public decimal? ValorDespesas { get; set; }

        /// <summary>
        /// Both party references are non-nullable in type but not initialized, so either can be
        /// null at runtime and callers must null-check each.
        /// </summary>
        public virtual ClientesVarejoCommand ClientesVarejoCommand { get; set; }
        public virtual FornecedorCommand FornecedorCommand { get; set; }
        /// <summary>
        /// Null until assigned; a missing list is not replaced by an empty one.
        /// </summary>
        public virtual List<EntradasItemCommand> EntradasItemCommands { get; set; }
    }

    public class EntradasImpostoCommand
    {
        /// <summary>
        /// Only this first triple is non-nullable; the Calc and Espelho triples are nullable and
        /// can each be absent on its own.
        /// </summary>
        public decimal BaseImposto { get; set; }
        public decimal TaxaImposto { get; set; }
        /// <summary>
        /// Not derived from BaseImposto and TaxaImposto; the three values are stored as given and
        /// can disagree.
        /// </summary>
        public decimal ValorImposto { get; set; }
        public decimal? BaseImpostoCalc { get; set; }
        public decimal? TaxaImpostoCalc { get; set; }
        public decimal? ValorImpostoCalc { get; set; }
        public decimal? BaseImpostoEspelho { get; set; }
        public decimal? TaxaImpostoEspelho { get; set; }
        public decimal? ValorImpostoEspelho { get; set; }
        public decimal? IcmsPresumido { get; set; }
        public string NomeImposto { get; set; }
    }

    public class EntradasItemCommand
    {
        public string? CodigoFiscalOperacao { get; set; }
        public string? CodigoItem { get; set; }
        public decimal? DescontoItem { get; set; }
        public string? DescricaoItem { get; set; }
        public decimal? Peso { get; set; }
        public decimal? PrecoUnitario { get; set; }
        public decimal? QtdeDevolvida { get; set; }
        /// <summary>
        /// Nullable decimals, so fractional quantities fit, unlike the int QtdeItem in
        /// LojaNotaFiscalItemCommand.
        /// </summary>
        public decimal? QtdeItem { get; set; }
        public decimal? ValorEncargos { get; set; }
        public short? ItemNfe { get; set; }
        public int? IdCestNcm { get; set; }
        public string? TributIcms { get; set; }
        public virtual List<EntradasImpostoCommand> EntradasImpostoCommands { get; set; }
    }
}
