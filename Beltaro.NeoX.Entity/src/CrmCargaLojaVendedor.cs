/*
 * Entity for one seller in the loaded store data, reachable from CrmCargaLojaVendaVendedor rows
 * and from sales through IdGerentePeriodo and IdOperadorCaixa.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_CARGA_LOJA_VENDEDOR.
/// </summary>
public partial class CrmCargaLojaVendedor
{
    public CrmCargaLojaVendedor()
    {
        // Three empty sets; the two CrmCargaLojaVendum sets follow separate links, so a sale
        // naming one seller through both lands in each.
        CrmCargaLojaVendaVendedors = new HashSet<CrmCargaLojaVendaVendedor>();
        CrmCargaLojaVendumIdGerentePeriodoNavigations = new HashSet<CrmCargaLojaVendum>();
        CrmCargaLojaVendumIdOperadorCaixaNavigations = new HashSet<CrmCargaLojaVendum>();
    }

    public int IdCargaLojaVendedor { get; set; }

    public string CodigoVendedor { get; set; } = null!;

    public int IdBeltaro { get; set; }

    public string NomeVendedor { get; set; } = null!;

    public virtual ICollection<CrmCargaLojaVendaVendedor> CrmCargaLojaVendaVendedors { get; set; }

    public virtual ICollection<CrmCargaLojaVendum> CrmCargaLojaVendumIdGerentePeriodoNavigations { get; set; }

    public virtual ICollection<CrmCargaLojaVendum> CrmCargaLojaVendumIdOperadorCaixaNavigations { get; set; }
}
