/*
 * Address kinds 1 to 4, then INDEFINIDO 99, PRINCIPAL 100 and CORRESPONDENCIA 101.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum LxTipoEndereco
{
    RESIDENCIAL = 1,
    COMERCIAL = 2,
    RETIRADA_COLETA = 3,
    ENTREGA = 4,
    INDEFINIDO = 99,
    PRINCIPAL = 100,
    CORRESPONDENCIA = 101
}
