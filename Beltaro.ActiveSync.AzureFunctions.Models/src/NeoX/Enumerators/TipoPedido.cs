/*
 * Order kinds 1 to 5; the default zero matches no member.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum TipoPedido
{
    PRE_VENDA = 1,
    PEDIDO_ECOMMERCE = 2,
    LISTA_PRESENTE = 3,
    LISTA_DESEJOS = 4,
    Presencial = 5
}
