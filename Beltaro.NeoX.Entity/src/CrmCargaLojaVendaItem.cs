/*
 * Entity for one item of a loaded store sale, CrmCargaLojaVendum, with its PrdSkuProduto, an
 * optional StkRomaneioItem, prices and seller rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_CARGA_LOJA_VENDA_ITEM.
/// </summary>
public partial class CrmCargaLojaVendaItem
{
    public CrmCargaLojaVendaItem()
    {
        // Both sets start empty; the first holds the items whose IdAtendimentoCargaItemRef points
        // at this one.
        InverseIdAtendimentoCargaItemRefNavigation = new HashSet<CrmCargaLojaVendaItem>();
        CrmCargaLojaVendaVendedors = new HashSet<CrmCargaLojaVendaVendedor>();
    }

    public int IdAtendimentoCargaItem { get; set; }

    public decimal? DescontoItem { get; set; }

    /// <summary>
    /// A required decimal that reads 0 on a new object, while DescontoItem, PrecoLiquido and
    /// ValorLiquidoPago are nullable.
    /// </summary>
    public decimal FatorDevolucao { get; set; }

    public int IdAtendimentoCarga { get; set; }

    /// <summary>
    /// Optional reference to another CrmCargaLojaVendaItem; this class does not check which item it
    /// names.
    /// </summary>
    public int? IdAtendimentoCargaItemRef { get; set; }

    public int IdBeltaro { get; set; }

    public int IdSku { get; set; }

    public long? IdStkRomaneioItem { get; set; }

    public bool IndicaItemFiscal { get; set; }

    public bool IndicaItemPedido { get; set; }

    public bool IndicaItemVenda { get; set; }

    public byte? LxTipoItem { get; set; }

    public decimal? PrecoLiquido { get; set; }

    /// <summary>
    /// An int with no bound in this class; it reads 0 until set.
    /// </summary>
    public int Qtde { get; set; }

    public decimal? ValorLiquidoPago { get; set; }

    public virtual CrmCargaLojaVendum IdAtendimentoCargaNavigation { get; set; } = null!;

    public virtual CrmCargaLojaVendaItem? IdAtendimentoCargaItemRefNavigation { get; set; }

    public virtual PrdSkuProduto IdSkuNavigation { get; set; } = null!;

    public virtual StkRomaneioItem? IdStkRomaneioItemNavigation { get; set; }

    public virtual ICollection<CrmCargaLojaVendaItem> InverseIdAtendimentoCargaItemRefNavigation { get; set; }

    public virtual ICollection<CrmCargaLojaVendaVendedor> CrmCargaLojaVendaVendedors { get; set; }
}
