namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
/// <summary>
/// Only the two status codes used here are listed, 5 and 49.
/// </summary>
public enum StatusCfeEnun
{
    CFE_AUTORIZADA = 5,
    CFE_CANCELADA = 49,
    // Names the enum translation tables use (EnumProfile and the converters).
    EmitidaWs = 50,
    AssinaturaPendente = 51
}
