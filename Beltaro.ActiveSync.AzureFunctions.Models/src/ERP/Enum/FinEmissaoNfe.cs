namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
/// <summary>
/// Numeric values are sent as they stand, so keep them fixed.
/// </summary>
public enum FinEmissaoNfe
{
    N_FE_NORMAL = 1, N_FE_COMPLEMENTAR = 2, N_FE_DE_AJUSTE = 3, DEVOLUCAO_RETORNO = 4,
    // Names the enum translation tables use (EnumProfile and the converters).
    NfeNormal = N_FE_NORMAL,
    NfeComplementar = N_FE_COMPLEMENTAR,
    NfeAjuste = N_FE_DE_AJUSTE,
    NfeDevolucao = DEVOLUCAO_RETORNO
}
