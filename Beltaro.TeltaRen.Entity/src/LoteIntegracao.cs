using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Integration batch written to LOTE_INTEGRACAO; Versao is the change-tracking version it reached.
/// </summary>
public partial class LoteIntegracao
{
    public Guid IdLote { get; set; }

    public string? Status { get; set; }

    public DateTime? DataCadastro { get; set; }

    public int IdIntegracao { get; set; }

    public string? TipoIntegracao { get; set; }

    public int? TotalItens { get; set; }

    public int? ItensComErro { get; set; }

    public int IdBeltaro { get; set; }

    public long Versao { get; set; }

    public int IdGpcon { get; set; }
}
