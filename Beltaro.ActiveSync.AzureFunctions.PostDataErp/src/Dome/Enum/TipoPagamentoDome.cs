using System.ComponentModel;
namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

/// <summary>
/// The codes are not contiguous: 6 to 9, 14 and 20 to 89 have no member, so casting an arbitrary
/// number can produce a value with no name. A_Vista and Outros are the document's payment
/// indicator (NF-e indPag: 0 cash, 2 other), sent in the document's TipoPagamento.
/// </summary>
public enum TipoPagamentoDome
{
    [Description(nameof(A_Vista))]
    A_Vista = 0,

    [Description(nameof(Outros))]
    Outros = 2,

    [Description(nameof(Dinheiro))]
    Dinheiro = 1,

    [Description(nameof(Cheque))]
    Cheque = 2,

    [Description(nameof(CartaoDeCredito))]
    CartaoDeCredito = 3,

    [Description(nameof(CartaoDeDebito))]
    CartaoDeDebito = 4,

    [Description(nameof(CreditoLoja))]
    CreditoLoja = 5,

    [Description(nameof(ValeAlimentacao))]
    ValeAlimentacao = 10,

    [Description(nameof(ValeRefeicao))]
    ValeRefeicao = 11,

    [Description(nameof(ValePresente))]
    ValePresente = 12,

    [Description(nameof(ValeCombustivel))]
    ValeCombustivel = 13,

    [Description(nameof(BoletoBancario))]
    BoletoBancario = 15,

    [Description(nameof(DepositoBancario))]
    DepositoBancario = 16,
    
    [Description(nameof(PagamentoInstanteneoPIX))]
    PagamentoInstanteneoPIX = 17,

    [Description(nameof(TransferenciaBancaria_CarteiraDigital))]
    TransferenciaBancaria_CarteiraDigital = 18,

    [Description(nameof(ProgramaFidelidade_CacheBack_CreditoVirtual))]
    ProgramaFidelidade_CacheBack_CreditoVirtual = 19,

    [Description(nameof(SemPagamento))]
    SemPagamento = 90,

    [Description(nameof(Outro))]
    Outro = 99
}
