/*
 * Address kinds declared out of value order; values run from 1 to 7.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Enum;

public enum TipoEnderecoEnum
{
    Retirada = 3,
    Comercial = 2,
    Entrega = 4,
    Residencial = 1,
    Secundario = 5,
    Principal = 6,
    Cobranca = 7
}
