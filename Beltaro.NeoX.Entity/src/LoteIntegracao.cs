/*
 * Holds an integration batch with its creation time, status, type, integration id, total and
 * failed item counts, version and IdGpcon. Only the id, creation time and IdBeltaro are required.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table dbo.LOTE_INTEGRACAO.
/// </summary>
public partial class LoteIntegracao
{
    public int IDLote { get; set; }

    public DateTime DataCadastro { get; set; }

    public int? Status { get; set; }

    public int? TipoIntegracao { get; set; }

    public int? IDIntegracao { get; set; }

    public int? TotalItens { get; set; }

    public int? ItensComErro { get; set; }

    public int IdBeltaro { get; set; }

    public long? Versao { get; set; }

    public int? IdGpcon { get; set; }
}
