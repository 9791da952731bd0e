/*
 * Describes one line of an attendance. It holds the SKU, quantities, price, discount and surcharge
 * shares, freight, cancellation flags, fiscal codes and fulfillment data. Nested members cover the
 * product view, tax lines, sellers, order and exchange origin. The constructor sets the item type
 * to INDEFINIDO and creates the product view and an empty tax list.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;
using Beltaro.NeoX.Domain.Abstraction.Models.Atendimento;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvAtendimentoItemView
{
    public LjvAtendimentoItemView()
    {
        LxTipoItem = new(TipoItem.INDEFINIDO);
        PrdSkuProduto = new PrdSkuProdutoView();
        LjvAtendimentoImpostos = new List<LjvAtendimentoImpostoView>();
    }

    public int IdBeltaro { get; set; }
    public long IdAtendimento { get; set; }
    public long IdAtendimentoItem { get; set; }
    public int? IdSku { get; set; }
    public decimal? ValorItem { get; set; }
    public decimal? DescontoItem { get; set; }
    public decimal? ValorDescontoSubtotalRateio { get; set; }
    public decimal? ValorAcrescimoSubtotalRateio { get; set; }
    public decimal? PorcentagemItemRateio { get; set; }
    public decimal? ValorFrete { get; set; }
    /// <summary>
    /// A short, so sequence numbers above 32767 cannot be represented.
    /// </summary>
    public short SeqItem { get; set; }
    /// <summary>
    /// Non-nullable, so an unset quantity reads as 0, while the nullable money fields read as null.
    /// </summary>
    public decimal QtdeItem { get; set; }
    public bool ItemCancelado { get; set; }
    public bool ItemCanceladoEcf { get; set; }
    public decimal? PrecoBrutoItem { get; set; }
    public string CodigoBarra { get; set; }
    public decimal? CustoMedio { get; set; }
    public string CodClassifFiscal { get; set; }
    public string CodCfop { get; set; }
    public string ChaveFulfillment { get; set; }
    public decimal? ValorFreteFulfillment { get; set; }
    public bool? IndicaBrinde { get; set; }
    public LxEnum<TipoItem> LxTipoItem { get; set; }
    public PrdSkuProdutoView PrdSkuProduto { get; set; }
    public List<LjvAtendimentoImpostoView> LjvAtendimentoImpostos { get; set; }
    /// <summary>
    /// Unlike the tax list, the seller list is not created by the constructor and starts null.
    /// </summary>
    public List<LjvAtendimentoItemVendedorView> LjvAtendimentoItemVendedores { get; set; }
    /// <summary>
    /// The order and exchange-origin links are optional and stay null unless assigned.
    /// </summary>
    public LjvPedido? LjvPedido { get; set; }
    public LojaVendaTrocaOrigemView? LojaVendaTrocaOrigem { get; set; }
}
