/*
 * Operation direction, Entrada 0 and Saida 1, with matching plain descriptions.
 */
using System.ComponentModel;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

public enum TipoOperacao
{
    [Description("Entrada")]
    Entrada = 0,

    [Description("Saida")]
    Saida = 1
}
