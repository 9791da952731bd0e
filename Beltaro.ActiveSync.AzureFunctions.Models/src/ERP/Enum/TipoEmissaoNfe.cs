/*
 * Only three emission types; zero, the default, names no member.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
public enum TipoEmissaoNfe
{
    EMISSAO_NORMAL = 1,
    CONTINGENCIA_DPEC = 4,
    CONTINGENCIA_FSDA = 5
}
