/*
 * Describes one incoming fiscal note as a tree: the header fields here, an optional retail
 * customer or supplier, and EntradasItemCommands, each item holding its own list of
 * EntradasImpostoCommand tax lines. AddRepositorioNfeXmlInputDataV2.EntradasCmd carries it.
 * Nothing in these classes computes anything; totals, taxes and cancellation fields are stored
 * exactly as given, so keeping them consistent with the items rests with whoever fills the object.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class EntradasCommand
{
    public string NfEntrada { get; set; }

    public string Filial { get; set; }

    public string FilialCodigo { get; set; }

    public int IdOperacaoFinalidade { get; set; }

    /// <summary>
    /// Recebimento and Emissao are non-nullable DateTime, so an instance built without them holds
    /// DateTime.MinValue rather than null; DataHoraEmissao is a separate nullable timestamp.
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
    /// QtdeTotal and ValorTotal are not derived from EntradasItemCommands; if an item changes,
    /// these keep their old values.
    /// </summary>
    public decimal? QtdeTotal { get; set; }

    public decimal? ValorTotal { get; set; }

    public byte? FreteAPagar { get; set; }

    public string TransportadoraPagar { get; set; }

    public decimal? ValorFreteTransportadora { get; set; }

    public string NfEntradaConhecimento { get; set; }

    public string Moeda { get; set; }

    public string Obs { get; set; }

    /// <summary>
    /// Peso and PesoBruto are non-nullable and read 0 when unset, while most other amounts in this
    /// class are nullable.
    /// </summary>
    public decimal Peso { get; set; }

    public decimal PesoBruto { get; set; }

    public int? Embalagens { get; set; }

    public decimal? ValorAdicional { get; set; }

    public decimal? IpiAdicional { get; set; }

    public string TipoVolume { get; set; }

    public string SerieNfEntrada { get; set; }

    public short? AgrupamentoItens { get; set; }

    public decimal? IcmsIsento { get; set; }

    public decimal? IcmsOutros { get; set; }

    public decimal? Inss { get; set; }

    public int? NumeroConferencia { get; set; }

    public decimal? PorcDesconto { get; set; }

    public bool? PorcDescontoDigitado { get; set; }

    public decimal? ValorImpostoAgregar { get; set; }

    public decimal? ValorSubItens { get; set; }

    public byte? ItemDigitado { get; set; }

    public decimal? DescontoBruto { get; set; }

    public int? EspecieSerie { get; set; }

    /// <summary>
    /// NotaCancelada is a plain bool defaulting to false; DataCancelamento, QtdeCancelada and
    /// ValorCancelado are independent nullable fields with no link to it in this class.
    /// </summary>
    public bool NotaCancelada { get; set; }

    public DateTime? DataCancelamento { get; set; }

    public int? QtdeCancelada { get; set; }

    public decimal? ValorCancelado { get; set; }

    public bool? NotaComplementar { get; set; }

    public int? SequencialUnico { get; set; }

    public DateTime? DataGeracaoNsu { get; set; }

    public string ChaveNfeRef { get; set; }

    public decimal? ValorConsumido { get; set; }

    public decimal? ValorTerceiro { get; set; }

    public decimal? ValorDespesas { get; set; }

    public string ChaveNfe { get; set; }

    public string ProtocoloAutorizacaoNfe { get; set; }

    public DateTime? DataAutorizacaoNfe { get; set; }

    public string ProtocoloCancelamentoNfe { get; set; }

    public short? StatusNfe { get; set; }

    public string MotivoCancelamentoNfe { get; set; }

    public string RegistroDpec { get; set; }

    public DateTime? DataRegistroDpec { get; set; }

    public string ObsInteresseFisco { get; set; }

    public string CfopCancelamento { get; set; }

    public DateTime? DataContingencia { get; set; }

    public string JustificativaContingencia { get; set; }

    public string VeiculoPlaca { get; set; }

    public string UfPlacaVeiculo { get; set; }

    public string InformacaoComplementar { get; set; }

    public string MarcaVolumes { get; set; }

    public string NumeracaoVolumes { get; set; }

    public DateTime? DataHoraEmissao { get; set; }

    public byte IndicaPresencaComprador { get; set; }

    public int? IdIntermediador { get; set; }
    /// <summary>
    /// ClientesVarejoCommand and FornecedorCommand may both be set, and this class prefers neither;
    /// both, like the item list, are null until assigned.
    /// </summary>
    public virtual ClientesVarejoCommand ClientesVarejoCommand { get; set; }
    public virtual FornecedorCommand FornecedorCommand { get; set; }
    public virtual List<EntradasItemCommand> EntradasItemCommands { get; set; }


}
