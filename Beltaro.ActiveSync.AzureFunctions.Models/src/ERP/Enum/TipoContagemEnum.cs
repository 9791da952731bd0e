/*
 * Count types numbered from one, so the default zero names no member.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
public enum TipoContagemEnum
{
    COMPLETA = 1,
    PARCIAL = 2,
    NORMAL = 3,
    ACUMULAR = 4
}
