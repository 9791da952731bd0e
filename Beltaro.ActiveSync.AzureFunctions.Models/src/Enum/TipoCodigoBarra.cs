/*
 * Barcode GTIN kinds 1 to 4, with outros at 9.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Enum;

public enum TipoCodigoBarra
{
    GTIN8 = 1,
    GTIN12 = 2,
    GTIN13 = 3,
    GTIN14 = 4,
    outros = 9
}
