/*
 * Invoice direction: entrada 1, saida 2, with Indefinido at zero.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum TipoNotaFiscal
{
    Indefinido = 0,
    NotaFiscalEntrada = 1,
    NotaFiscalSaida = 2
}
