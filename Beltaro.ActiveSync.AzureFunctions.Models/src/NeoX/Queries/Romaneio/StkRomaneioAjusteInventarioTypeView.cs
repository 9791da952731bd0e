namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Romaneio;

/// <summary>
/// Kinds of inventory adjustment (LxTipoAjuste); 0 is left for "not set", as in the other
/// back-office enumerations.
/// </summary>
public enum StkRomaneioAjusteInventarioTypeView
{
    Ajuste = 1
}
