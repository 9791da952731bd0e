/*
 * Electronic address kinds 1 to 5; zero matches no member.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum LxTipoEndEletronico
{
    EMAIL = 1,
    SITE = 2,
    FACEBOOK = 3,
    LINKEDIN = 4,
    SKYPE = 5
}
