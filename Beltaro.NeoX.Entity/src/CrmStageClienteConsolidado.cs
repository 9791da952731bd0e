using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_STAGE_CLIENTE_CONSOLIDADO. It has no key, so EF Core reads it without tracking.
/// </summary>
public partial class CrmStageClienteConsolidado
{
    public DateTime? DataUltimaCompra { get; set; }

    public int? DiasSemCompra { get; set; }

    public int? IdCategoriaFaixaFrequencia { get; set; }

    public int? IdCategoriaFaixaRecencia { get; set; }

    public int? IdCategoriaFaixaValor { get; set; }

    public int? IdCrmPfj { get; set; }

    public int? IdCrmStageClienteConsolidado { get; set; }

    public int IdBeltaro { get; set; }

    public DateTime? MesAno { get; set; }

    public int QtdeComprasTotal { get; set; }

    public int QtdeComprasUltimos12Meses { get; set; }

    public decimal? ValorTotalPagoCliente { get; set; }
}
