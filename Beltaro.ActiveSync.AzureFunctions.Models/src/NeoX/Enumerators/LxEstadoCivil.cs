/*
 * Marital status codes 1 to 8; the default zero matches no member.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum LxEstadoCivil
{
    SOLTEIRO_A = 1,
    CASADO_A = 2,
    SEPARADO_A = 3,
    DIVORCIADO_A = 4,
    VIUVO_A = 5,
    OUTROS = 6,
    SEM_INFORMACAO = 7,
    INDEFINIDO = 8
}
