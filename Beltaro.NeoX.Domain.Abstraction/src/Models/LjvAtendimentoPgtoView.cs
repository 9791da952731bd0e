/*
 * Describes one payment of an attendance. It holds the installment, amount and due date; cheque
 * and bank data; currency quote and amount; change; card and TEF details; and MFE identifiers. The
 * constructor creates empty payment-type, payment-condition, currency-indicator and
 * card-administrator views, so those paths start non-null. The change-history list is left null.
 */
using Beltaro.NeoX.Domain.Abstraction.Models.Atendimento;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvAtendimentoPgtoView
{
    public LjvAtendimentoPgtoView()
    {
        LjvTipoPgto = new LjvTipoPgtoView();
        LjvCondicaoPagamento = new LjvCondicaoPagamentoView();
        TcsMoedaIndicador = new TcsMoedaIndicadorView();
        // The card administrator's own accreditor view is not created here, so
        // LjvAdmCartao.FinCredenciadoraCartao still starts null.
        LjvAdmCartao = new LjvAdmCartaoView();
    }

    public int Parcela { get; set; }
    public decimal? Valor { get; set; }
    /// <summary>
    /// Non-nullable, so an unset due date is DateTime.MinValue rather than null.
    /// </summary>
    public DateTime Vencimento { get; set; }
    public string? NumeroTitulo { get; set; }
    public string? Banco { get; set; }
    public string? Agencia { get; set; }
    public string? ChequeCartao { get; set; }
    public string? ContaCorrente { get; set; }
    public decimal? Cotacao { get; set; }
    /// <summary>
    /// The card installment count is a short and reads 0 when unset.
    /// </summary>
    public short ParcelasCartao { get; set; }
    public decimal? Troco { get; set; }
    public string? ChequeDigito { get; set; }
    public decimal? ValorMoeda { get; set; }
    public string? NsuTef { get; set; }
    public string? IdRedeControladora { get; set; }
    public long? IdPagamentoMfe { get; set; }
    public long? IdFilaMfe { get; set; }
    public int? IdReferenciaMfe { get; set; }
    public int? LxIndicaCartaoConciliadoMfe { get; set; }
    public string BinCartao { get; set; }
    public string UltimosQuatroDigitosCartao { get; set; }
    public string NomeClienteCartao { get; set; }
    public string ValidadeCartao { get; set; }
    public DateTime? DataHoraTef { get; set; }
    public string? NumeroAutorizacaoErp { get; set; }
    public string? NsuErp { get; set; }
    public long IdAtendimentoPgto { get; set; }
    public LjvTipoPgtoView LjvTipoPgto { get; set; }
    public LjvCondicaoPagamentoView LjvCondicaoPagamento { get; set; }
    public TcsMoedaIndicadorView TcsMoedaIndicador { get; set; }
    public LjvAdmCartaoView LjvAdmCartao { get; set; }
    public List<LjvAtendimentoPgtoAlteracaoView> LjvAtendimentoPgtoAlteracoes { get; set; }
}
