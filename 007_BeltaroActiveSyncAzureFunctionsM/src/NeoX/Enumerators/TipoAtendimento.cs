namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

/// <summary>
/// Matches LxTipoAtendimento value for value.
/// </summary>
public enum TipoAtendimento
{
    Indefinido = 0,
    Venda = 1,
    Devolucao = 2
}
