namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

/// <summary>
/// These are simplified states, distinct from StatusNfe's values.
/// </summary>
public enum StatusNf
{
    Indefinido = 0,
    Pendente = 1,
    Autorizado = 2,
    Cancelado = 3,
    Inutilizado = 4,
    Denegado = 5,
    ContingenciaOffline = 6,
    CANCELADA_EXTEMPORANEA = 7,
    // Names the enum translation tables use (EnumProfile and the converters).
    NotaCancelada = Cancelado,
    NotaGravada = 8,
    NotaLiberada = 9,
    NotaIntegrada = 10,
    DanfeImpresso = 11,
    Imitado = 12
}
