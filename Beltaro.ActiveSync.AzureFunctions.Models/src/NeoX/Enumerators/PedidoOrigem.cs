/*
 * Order origins numbered 0 to 7, with NAO_IDENTIFICADO as the default zero.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum PedidoOrigem
{
    NAO_IDENTIFICADO = 0,
    CAIXA = 1,
    MICROTERMINAL = 2,
    MOBILE = 3,
    OMS = 4,
    SHOWROOMING = 5,
    SMART_SALES = 6,
    Loja = 7
}
