/*
 * Address kinds 0 to 4; same values as the first four of LxTipoEndereco.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum TipoEndereco
{
    Indefinido = 0,
    Residencial = 1,
    Comercial = 2,
    RetiradaColeta = 3,
    Entrega = 4
}
