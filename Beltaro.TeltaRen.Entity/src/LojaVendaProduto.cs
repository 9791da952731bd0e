/*
 * Describes one item line of a sale ticket: barcode, product, color and size, quantities, prices,
 * discount factors, taxes, seller and delivery flags. It links to the sale through LojaVedum and
 * to exchange records through LojaVendaTrocaOrigems.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class LojaVendaProduto
{
    /// <summary>
    /// Nullable but initialized to false, so a new instance reads false rather than null; only an
    /// explicit null assignment yields null. LojaVendaTroca.ItemExcluido, by contrast, is a plain
    /// bool.
    /// </summary>
    public bool? ItemExcluido { get; set; } = false;

    public string Ticket { get; set; } = null!;

    public string CodigoFilial { get; set; } = null!;

    public DateTime DataVenda { get; set; }

    public string Item { get; set; } = null!;

    public string CodigoBarra { get; set; } = null!;

    public string Produto { get; set; } = null!;

    public string CorProduto { get; set; } = null!;

    public short? Tamanho { get; set; }

    public int? Qtde { get; set; }

    public decimal? PrecoLiquido { get; set; }

    public decimal? DescontoItem { get; set; }

    public string NumeroImpFiscal { get; set; } = null!;

    public int? QtdeCancelada { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public decimal? Custo { get; set; }

    public decimal? FatorDescontoVenda { get; set; }

    public decimal? FatorVendaLiq { get; set; }

    public decimal? Ipi { get; set; }

    public decimal? Aliquota { get; set; }

    public short? IdVendedor { get; set; }

    public byte QtdeBrinde { get; set; }

    public decimal? RateioDescontoVenda { get; set; }

    public bool NaoMovimentaEstoque { get; set; }

    public bool IndicaEntregaFutura { get; set; }

    public DateTime? DataEntrega { get; set; }

    public int? Idpromocao { get; set; }

    public byte[] LxHash { get; set; } = null!;

    /// <summary>
    /// Not derived from Qtde and PrecoLiquido: with Qtde 2 and PrecoLiquido 50 it stays null until
    /// assigned.
    /// </summary>
    public decimal? ValorTotal { get; set; }

    public virtual ICollection<LojaVendaTrocaOrigem> LojaVendaTrocaOrigems { get; set; } = new List<LojaVendaTrocaOrigem>();

    public virtual LojaVendum LojaVedum { get; set; } = null!;
}
