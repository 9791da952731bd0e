/*
 * Payment kinds are contiguous from CARTAO_CREDITO at zero to LEVPAY at 19, so CARTAO_CREDITO is
 * the enum's default value.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum TipoPgtoMillenium
{
    CARTAO_CREDITO = 0,
    CARTAO_DEBITO = 1,
    BOLETO = 2,
    DEPOSITO = 3,
    PAGAMENTO_ONLINE = 4,
    DEVOLUCAO = 5,
    VALE_PRESENTE = 6,
    VALE_DESCONTO = 7,
    CHEQUE = 8,
    DUPLICATA_MERCANTIL = 9,
    DUPLICATA_SERVICO = 10,
    CREDIARIO = 11,
    DINHEIRO = 12,
    OUTROS = 13,
    PAYPAL = 14,
    MARKETPLACE = 15,
    BRINDE = 16,
    CREDITO = 17,
    CREDITO_ONLINE = 18,
    LEVPAY = 19
}
