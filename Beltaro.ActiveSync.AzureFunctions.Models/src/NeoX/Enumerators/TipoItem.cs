/*
 * Item kinds are contiguous from INDEFINIDO at zero to CUSTOM at 17, so any int from 0 to 17 casts
 * to a named member.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum TipoItem
{
    INDEFINIDO = 0,
    MERCADORIA = 1,
    SERVICO = 2,
    PEDIDO = 3,
    VALE_PRESENTE = 4,
    RECARGA_CELULAR = 5,
    CORRESPONDENTE_BANCARIO = 6,
    OUTROS_RECEBIMENTOS_FINANCEIROS = 7,
    SHOWROOMING = 8,
    SHOWROOMING_VITRINE = 9,
    SHOWROOMING_DELEVIRY = 10,
    SHOWROOMING_OFICINA = 11,
    DOACAO_ARREDONDAR = 12,
    VALEOMNI = 13,
    Frete = 14,
    FreteFulfillment = 15,
    Cancelamento = 16,
    CUSTOM = 17
}
