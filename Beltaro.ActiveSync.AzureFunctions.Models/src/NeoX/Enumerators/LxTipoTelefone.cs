/*
 * Phone kinds 1 to 7; Celular is the only mixed-case name.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum LxTipoTelefone
{
    RESIDENCIAL = 1,
    COMERCIAL = 2,
    RETIRADA_COLETA = 3,
    ENTREGA = 4,
    CLIENTE_PF_COMERCIAL = 5,
    CLIENTE_PJ_COMERCIAL = 6,
    Celular = 7
}
