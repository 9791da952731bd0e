namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

/// <summary>
/// Matches LxTipoAtendimento value for value.
/// </summary>
public enum TipoAtendimento
{
    Indefinido = 0,
    Venda = 1,
    Devolucao = 2,
    // Names the enum translation tables use (EnumProfile and the converters). An exchange is a return.
    VENDA = Venda,
    TROCA = Devolucao
}
