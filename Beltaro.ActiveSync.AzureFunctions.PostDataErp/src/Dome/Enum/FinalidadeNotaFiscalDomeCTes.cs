/*
 * Purpose codes of a CT-e transport document, numbered 0 to 3 explicitly, each described by its
 * own member name.
 */
using System.ComponentModel;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

public enum FinalidadeNotaFiscalDomeCTes
{
    [Description(nameof(CteNormal))]
    CteNormal = 0,

    [Description(nameof(CteComplementoDeValores))]
    CteComplementoDeValores = 1,

    [Description(nameof(CteAnulacao))]
    CteAnulacao = 2,

    [Description(nameof(CteSubstituicao))]
    CteSubstituicao = 3
}
