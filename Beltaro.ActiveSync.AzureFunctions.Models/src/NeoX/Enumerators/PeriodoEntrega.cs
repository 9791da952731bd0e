namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

/// <summary>
/// Delivery period of an order; 0 when not set.
/// </summary>
public enum PeriodoEntrega
{
    INDEFINIDO = 0
}
