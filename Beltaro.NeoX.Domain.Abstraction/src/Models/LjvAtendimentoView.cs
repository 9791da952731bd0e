/*
 * The root view of an attendance. It holds ids, dates, totals, cancellation data and the type,
 * status and fiscal wrappers. Nested members cover the customer, store, branch, sale operation,
 * price table, cancellation reason, ECF operation, cash control and intermediary. Lists hold
 * items, payments, fiscal documents, sellers and loyalty entries. The constructor sets the three
 * wrappers to their undefined members and creates every nested view and list except the
 * order-origin wrapper and the intermediary, so on a new instance any list can be added to
 * directly.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvAtendimentoView
{
    public LjvAtendimentoView()
    {
        LxTipoAtendimento = new(TipoAtendimento.INDEFINIDO);
        LxStatusAtendimento = new(StatusAtendimento.Indefinido);
        LxTipoFiscal = new(TipoFiscal.Indefinido);
        LjvAtendimentoItems = new();
        LjvAtendimentoVendedores = new();
        // CrmPfjView has an empty constructor, so although CrmPfj itself is set here, its own
        // contact lists and type wrappers are still null.
        CrmPfj = new();
        LjvLoja = new();
        TbcFilial = new();
        LjvOperacaoVenda = new();
        PrdTabelaPreco = new();
        LjvMotivoCancelamento = new();
        LjvEcfOperacao = new();
        LjvAtendimentoDocFiscais = new();
        LjvAtendimentoFidelidades = new();
        LjvAtendimentoPgtos = new();
        LjvCaixaCtrl = new();
    }

    public int IdBeltaro { get; set; }
    public int IdMelravia { get; set; }
    public string IdIntegracaoReshop { get; set; }
    public long IdAtendimento { get; set; }
    public string NumeroAtendimento { get; set; }
    public DateTime DataAtendimento { get; set; }
    public DateTime? DataHoraCancelamento { get; set; }
    public decimal? ValorDescontoSubtotal { get; set; }
    public decimal? ValorAcrescimoSubtotal { get; set; }
    public decimal? QtdeMercadoriaServico { get; set; }
    public decimal? ValorMercadoriaServico { get; set; }
    public decimal? ValorTotal { get; set; }
    public decimal? ValorCupomFiscal { get; set; }
    /// <summary>
    /// These are two separate flags, both false on a new instance.
    /// </summary>
    public bool AtendimentoCancelado { get; set; }
    public bool AtendimentoCanceladoEcf { get; set; }
    public DateTime? HoraFim { get; set; }
    public DateTime? HoraInicio { get; set; }
    public string CpfCnpj { get; set; }
    public LxEnum<TipoAtendimento> LxTipoAtendimento { get; set; }
    public LxEnum<StatusAtendimento> LxStatusAtendimento { get; set; }
    public LxEnum<TipoFiscal> LxTipoFiscal { get; set; }
    /// <summary>
    /// The only wrapper the constructor does not set, so it starts null while the other three start
    /// undefined.
    /// </summary>
    public LxEnum<PedidoOrigem> LxPedidoOrigem { get; set; }
    /// <summary>
    /// Unlike the other amounts, these are non-nullable decimals, so they read 0 when unset.
    /// </summary>
    public decimal ValorCancelado { get; set; }
    public decimal Desconto { get; set; }
    public CrmPfjView CrmPfj { get; set; }
    public LjvLojaView LjvLoja { get; set; }
    public TbcFilialView TbcFilial { get; set; }
    public LjvOperacaoVendaView LjvOperacaoVenda { get; set; }
    public PrdTabelaPrecoView PrdTabelaPreco { get; set; }
    public LjvMotivoCancelamentoView LjvMotivoCancelamento { get; set; }
    public LjvEcfOperacaoView LjvEcfOperacao { get; set; }
    public LjvCaixaCtrlView LjvCaixaCtrl { get; set; }
    /// <summary>
    /// Nullable and left unset, so an attendance without an intermediary keeps it null.
    /// </summary>
    public TbcIntermediadorTransacaoView? TbcIntermediadorTransacao { get; set; }
    public List<LjvAtendimentoItemView> LjvAtendimentoItems { get; set; }
    public List<LjvAtendimentoPgtoView> LjvAtendimentoPgtos { get; set; }
    public List<LjvAtendimentoDocFiscalView> LjvAtendimentoDocFiscais { get; set; }
    public List<LjvAtendimentoVendedorView> LjvAtendimentoVendedores { get; set; }
    public List<LjvAtendimentoFidelidadeView> LjvAtendimentoFidelidades { get; set; }
}
