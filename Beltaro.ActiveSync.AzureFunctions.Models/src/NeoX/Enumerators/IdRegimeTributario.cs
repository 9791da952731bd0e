/*
 * Tax regime ids with sparse values; INDEFINIDO is 999, not zero, so a default value of zero
 * matches no member.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum IdRegimeTributario
{
    LUCRO_REAL = 1,
    LUCRO_PRESUMIDO = 2,
    MICRO_EMPRESA = 15,
    EMPRESA_ESTRANGEIRA = 40,
    LUCRO_REAL_ZONA_FRANCA_LIVRE_MERCADO = 41,
    LUCRO_PRESUMIDO_ZONA_FRANCA_LIVRE_MERCADO = 42,
    SIMPLES_ZONA_FRANCA_LIVRE_MERCADO = 55,
    EMPRESA_COMERCIAL_INDUSTRIA = 98,
    NAO_CONTRIBUINTE = 99,
    INDEFINIDO = 999
}
