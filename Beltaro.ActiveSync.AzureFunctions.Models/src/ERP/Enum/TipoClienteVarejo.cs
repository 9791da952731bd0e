/*
 * Retail client kinds; the default value, zero, is PESSOA_FISICA.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
public enum TipoClienteVarejo
{
    PESSOA_FISICA = 0,
    FUNCIONARIO = 1,
    PESSOA_JURIDICA = 2
}
