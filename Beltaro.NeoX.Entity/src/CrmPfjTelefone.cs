/*
 * Maps LX_CRM.CRM_PFJ_TELEFONE, one phone number of a CrmPfj row. Only Telefone itself is
 * required, while Ddi, Ddd and Ramal are optional strings stored separately from it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_PFJ_TELEFONE.
/// </summary>
public partial class CrmPfjTelefone
{
    public int IdPfjTelefone { get; set; }

    public string? Ddd { get; set; }

    public string? Ddi { get; set; }

    public long IdCrmPfj { get; set; }

    public int IdBeltaro { get; set; }

    public bool? Inativo { get; set; }

    public byte? LxTipoTelefone { get; set; }

    public string? ObsTelefone { get; set; }

    public string? Ramal { get; set; }

    public string Telefone { get; set; } = null!;

    public virtual CrmPfj IdCrmPfjNavigation { get; set; } = null!;
}
