/*
 * Integration clients numbered from 1; the default zero matches no member.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Enum;

public enum ClienteIntegracao
{
    Millenium = 1,
    Dome = 2,
    VisuaBeltaro = 3,
}
