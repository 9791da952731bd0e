/*
 * Sex codes 1 to 3; the default zero matches no member.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum LxSexo
{
    MASCULINO = 1,
    FEMININO = 2,
    NAO_INFORMADO = 3
}
