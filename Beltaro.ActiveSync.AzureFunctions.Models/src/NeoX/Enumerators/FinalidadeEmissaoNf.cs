namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

/// <summary>
/// Indefinido is 0. The remaining values 1 to 4 line up with FinEmissaoNfe.
/// </summary>
public enum FinalidadeEmissaoNf
{
    Indefinido = 0,
    NormalRetorno = 1,
    Complementar = 2,
    Ajuste = 3,
    Devolução = 4,
    // Names the enum translation tables use (EnumProfile and the converters).
    Normal = NormalRetorno,
    Devolucao = Devolução
}
