/*
 * Entity crediting one CrmCargaLojaVendedor on a loaded store sale, and optionally on one item of
 * it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_CARGA_LOJA_VENDA_VENDEDOR.
/// </summary>
public partial class CrmCargaLojaVendaVendedor
{
    public int IdAtendimentoCargaVendedor { get; set; }

    public int IdAtendimentoCarga { get; set; }

    /// <summary>
    /// When null, the row is tied to the sale alone; the item carries its own IdAtendimentoCarga,
    /// and this class does not compare the two.
    /// </summary>
    public int? IdAtendimentoCargaItem { get; set; }

    public int IdCargaLojaVendedor { get; set; }

    public int IdBeltaro { get; set; }

    public decimal? ValorComissao { get; set; }

    public decimal? ValorVendaVendedor { get; set; }

    public virtual CrmCargaLojaVendum IdAtendimentoCargaNavigation { get; set; } = null!;

    public virtual CrmCargaLojaVendaItem? IdAtendimentoCargaItemNavigation { get; set; }

    public virtual CrmCargaLojaVendedor IdCargaLojaVendedorNavigation { get; set; } = null!;
}
