namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

/// <summary>
/// Finalizado is 3 and is declared before Pendente at 2.
/// </summary>
public enum StatusRomaneio
{
    Indefinido = 0,
    NaoConsidera = 1,
    Finalizado = 3,
    Pendente = 2,
    // Names the enum translation tables use (EnumProfile and the converters).
    Entregue = 4
}
