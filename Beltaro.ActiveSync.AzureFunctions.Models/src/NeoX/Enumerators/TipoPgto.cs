/*
 * Payment kinds 1 to 5, 10 to 19, then 90 and 99; INDEFINIDO sits at 100, not zero, with DEVOLUCAO
 * 101 and VALE_DESCONTO 102 after it.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum TipoPgto
{
    DINHEIRO = 1,
    CHEQUE = 2,
    CARTAO_CREDITO = 3,
    CARTAO_DEBITO = 4,
    CREDITO_LOJA = 5,
    VALE_ALIMENTACAO = 10,
    VALE_REFEICAO = 11,
    VALE_PRESENTE = 12,
    VALE_COMBUSTIVEL = 13,
    DUPLICATA_MERCANTI = 14,
    BOLETO_BANCARIO = 15,
    DEPOSITO_BANCARIO = 16,
    PAGAMENTO_INSTANTANEO = 17,
    TRANSFERENCIA_BANCARIA = 18,
    PROGRAMA_FIDELIDADE = 19,
    SEM_PAGAMENTO = 90,
    OUTROS = 99,
    INDEFINIDO = 100,
    DEVOLUCAO = 101,
    VALE_DESCONTO = 102
}
