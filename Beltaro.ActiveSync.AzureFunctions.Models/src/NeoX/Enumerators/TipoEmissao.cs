/*
 * Propria or Terceiro emission, with Indefinido as the default zero.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum TipoEmissao
{
    Indefinido = 0,
    Propria = 1,
    Terceiro = 2
}
