/*
 * Delivery kinds PICKUP 1 and SHIPMENT 2; zero matches neither.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
public enum TipoEntrega
{
    PICKUP = 1,
    SHIPMENT = 2
}
