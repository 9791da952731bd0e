/*
 * Flat holder of three string attribute fields, each null until assigned.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;

public class PrdConvertMercadologico
{
    public string tipoAtributo { get; set; }
    public string descAtributo { get; set; }
    public string codAtributo { get; set; }
}
