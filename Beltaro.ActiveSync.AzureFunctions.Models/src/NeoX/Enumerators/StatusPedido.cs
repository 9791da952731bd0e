/*
 * Order states 1 to 7, then 9, 30 and 31; zero and 8 match nothing.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum StatusPedido
{
    MONTADO = 1,
    PRONTO = 2,
    ENCERRANDO = 3,
    CANCELADO = 4,
    ENCERRADO = 5,
    FATURAMENTO_INICIADO = 6,
    SEPARADO = 7,
    MOBILE = 9,
    MOBILE_MONTADO = 30,
    Confirmado = 31
}
