/*
 * Entity for one promotion line on a loaded store sale, optionally linked to a CrmCampanhaAcao.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_CARGA_LOJA_VENDA_PROMOCAO.
/// </summary>
public partial class CrmCargaLojaVendaPromocao
{
    public int IdAtendimentoCargaPromocao { get; set; }

    public string? CodigoCupom { get; set; }

    /// <summary>
    /// Nullable with a nullable navigation; IdPromocao has no navigation here, and CodigoCupom and
    /// ValorDesconto may also be null.
    /// </summary>
    public int? IdAcaoCampanha { get; set; }

    public int IdAtendimentoCarga { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdPromocao { get; set; }

    public decimal? ValorDesconto { get; set; }

    public virtual CrmCampanhaAcao? IdAcaoCampanhaNavigation { get; set; }

    public virtual CrmCargaLojaVendum IdAtendimentoCargaNavigation { get; set; } = null!;
}
