using System.ComponentModel;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

/// <summary>
/// The first two members are numbered by position, as 0 and 1. Redespacho is another name for
/// the redispatch carrier; the company's own carrier (CT-e) takes 2.
/// </summary>
public enum TipoTransportadoDOME
{
    [Description(nameof(TransportadoraRedeDespacho))]
    TransportadoraRedeDespacho,

    [Description(nameof(TransportadoraPrestador))]
    TransportadoraPrestador,

    [Description(nameof(TransportadorPropriaEmpresaCTE))]
    TransportadorPropriaEmpresaCTE = 2,

    [Description(nameof(Redespacho))]
    Redespacho = TransportadoraRedeDespacho
}
