/*
 * Card brands numbered 1 to 10, with INDEFINIDO at 99 rather than zero, the default.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum BandeiraTef
{
    VISA = 1,
    MASTERCARD = 2,
    AMERICAN_EXPRESS = 3,
    SOROCRED = 4,
    DINERS_CLUB = 5,
    ELO = 6,
    HIPERCARD = 7,
    AURA = 8,
    CABAL = 9,
    ALELO = 10,
    INDEFINIDO = 99
}
