/*
 * Phone kinds 1 to 4; the numbering differs from LxTipoTelefone after COMERCIAL.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum TipoTelefone
{
    RESIDENCIAL = 1,
    COMERCIAL = 2,
    CELULAR = 3,
    ResidencialComercial = 4
}
