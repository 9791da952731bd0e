/*
 * Holds three small code sets: NF-e purpose 1 to 4, which has no zero member so the enum's default
 * value is unnamed, plus an intermediary indicator and a physical-movement flag, each 0 or 1.
 */
using System.ComponentModel;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

public enum FinalidadeNotaFiscalDomeNFEs
{
    [Description(nameof(NFeNormal))]
    NFeNormal = 1,

    [Description(nameof(NfeComplementar))]
    NfeComplementar = 2,

    [Description(nameof(NfeAjuste))]
    NfeAjuste = 3,

    [Description(nameof(DevolucaoRetorno))]
    DevolucaoRetorno = 4
}

public enum IndIntermediario
{
    OperacaoSemIntermidiador = 0,
    OperacoEmSitePlataformaDeTerceiros = 1
}

public enum IndicaMovimentacaoFisicao
{
    NAO = 0,
    SIM = 1
}
