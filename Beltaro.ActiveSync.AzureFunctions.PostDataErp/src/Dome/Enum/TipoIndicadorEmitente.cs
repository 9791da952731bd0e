/*
 * Yes/no issuer indicator, Nao 0 and Sim 1, described by member names.
 */
using System.ComponentModel;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

public enum TipoIndicadorEmitente
{
    [Description(nameof(Nao))]
    Nao = 0,

    [Description(nameof(Sim))]
    Sim = 1,
}
