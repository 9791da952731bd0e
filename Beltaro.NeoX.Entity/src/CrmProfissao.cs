/*
 * Maps LX_CRM.CRM_PROFISSAO, a lookup of DescProfissao text. Its CrmPfjs collection pairs with the
 * optional CrmPfj.CrmProfissao navigation.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_PROFISSAO.
/// </summary>
public partial class CrmProfissao
{
    public CrmProfissao()
    {
        CrmPfjs = new HashSet<CrmPfj>();
    }

    public int IdCrmProfissao { get; set; }

    public string DescProfissao { get; set; } = null!;

    public int IdBeltaro { get; set; }

    public virtual ICollection<CrmPfj> CrmPfjs { get; set; }
}
