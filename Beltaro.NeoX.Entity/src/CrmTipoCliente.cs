/*
 * Maps LX_CRM.CRM_TIPO_CLIENTE, a lookup owned by a TbcBandeiraRede through a required
 * IdBandeiraRede. Its three collections start empty from the constructor and hold the CrmPfj,
 * CrmSubtipoCliente and LjvOperacaoVendaTipoCliente rows that refer to a type.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_TIPO_CLIENTE.
/// </summary>
public partial class CrmTipoCliente
{
    public CrmTipoCliente()
    {
        CrmPfjs = new HashSet<CrmPfj>();
        CrmSubtipoClientes = new HashSet<CrmSubtipoCliente>();
        LjvOperacaoVendaTipoClientes = new HashSet<LjvOperacaoVendaTipoCliente>();
    }

    public int IdCrmTipoCliente { get; set; }

    public string DescTipoCliente { get; set; } = null!;

    public int IdBandeiraRede { get; set; }

    public int IdBeltaro { get; set; }

    public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;

    public virtual ICollection<CrmPfj> CrmPfjs { get; set; }

    /// <summary>
    /// Inverse of CrmSubtipoCliente.IdCrmTipoClienteNavigation. Every subtype row carries a
    /// non-nullable IdCrmTipoCliente.
    /// </summary>
    public virtual ICollection<CrmSubtipoCliente> CrmSubtipoClientes { get; set; }

    public virtual ICollection<LjvOperacaoVendaTipoCliente> LjvOperacaoVendaTipoClientes { get; set; }
}
