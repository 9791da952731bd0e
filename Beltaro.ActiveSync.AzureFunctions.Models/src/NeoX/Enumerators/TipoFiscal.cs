/*
 * Fiscal document kinds 100 to 105, with NaoSeAplica at 99 and Indefinido at zero.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum TipoFiscal
{
    Indefinido = 0,
    ECF = 100,
    NFCe = 101,
    NFe = 102,
    PreVenda = 103,
    Desenvolvimento = 104,
    SAT = 105,
    NaoSeAplica = 99
}
