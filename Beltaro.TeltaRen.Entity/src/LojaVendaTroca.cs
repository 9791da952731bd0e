/*
 * Describes one exchange item line of a sale ticket, with product, color and size, quantities,
 * prices and flags. It links to the sale through LojaVendum and to its origin records through
 * LojaVendaTrocaOrigems.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class LojaVendaTroca
{
    public string Ticket { get; set; } = null!;

    public string CodigoFilial { get; set; } = null!;

    public string Item { get; set; } = null!;

    public DateTime DataVenda { get; set; }

    public string CodigoBarra { get; set; } = null!;

    public string Produto { get; set; } = null!;

    public string CorProduto { get; set; } = null!;

    public short? Tamanho { get; set; }

    public int? Qtde { get; set; }

    public decimal? PrecoLiquido { get; set; }

    public decimal? DescontoItem { get; set; }

    public int? QtdeCancelada { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public decimal? Custo { get; set; }

    public decimal? FatorDescontoVenda { get; set; }

    public decimal? Ipi { get; set; }

    public short? IdVendedor { get; set; }

    /// <summary>
    /// A plain bool here, so it can never be null, while LojaVendaProduto.ItemExcluido is a bool?
    /// initialized to false.
    /// </summary>
    public bool ItemExcluido { get; set; }

    public bool NaoMovimentaEstoque { get; set; }

    public bool IndicaEntregaFutura { get; set; }

    /// <summary>
    /// Nullable, so null stays distinct from false.
    /// </summary>
    public bool? OrigemOms { get; set; }

    public virtual ICollection<LojaVendaTrocaOrigem> LojaVendaTrocaOrigems { get; set; } = new List<LojaVendaTrocaOrigem>();

    public virtual LojaVendum LojaVendum { get; set; } = null!;
}
