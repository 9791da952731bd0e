/*
 * Maps LX_CRM.CRM_PFJ_END_ELETRONICO: one required EnderecoEletronico string per row, owned by a
 * CrmPfj through the long IdCrmPfj and its required navigation.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_PFJ_END_ELETRONICO.
/// </summary>
public partial class CrmPfjEndEletronico
{
    public int IdPfjEndEletronico { get; set; }

    public DateTime? DataUltimoAcesso { get; set; }

    /// <summary>
    /// Initialised with null! like the other required strings, so a new instance holds null here
    /// until set.
    /// </summary>
    public string EnderecoEletronico { get; set; } = null!;

    public long IdCrmPfj { get; set; }

    public int IdBeltaro { get; set; }

    public bool? Inativo { get; set; }

    public byte? LxTipoEndEletronico { get; set; }

    public virtual CrmPfj IdCrmPfjNavigation { get; set; } = null!;
}
