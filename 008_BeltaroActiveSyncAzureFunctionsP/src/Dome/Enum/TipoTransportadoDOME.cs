using System.ComponentModel;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

/// <summary>
/// Both members are numbered by position, as 0 and 1.
/// </summary>
public enum TipoTransportadoDOME
{
    [Description(nameof(TransportadoraRedeDespacho))]
    TransportadoraRedeDespacho,

    [Description(nameof(TransportadoraPrestador))]
    TransportadoraPrestador
}
