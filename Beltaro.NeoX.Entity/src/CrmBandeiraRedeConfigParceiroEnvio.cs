/*
 * Entity pairing a local table and column name with a partner column name under one
 * CrmBandeiraRedeCredencialParceiroEnvio.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_BANDEIRA_REDE_CONFIG_PARCEIRO_ENVIO.
/// </summary>
public partial class CrmBandeiraRedeConfigParceiroEnvio
{
    public int IdConfigParceiroEnvio { get; set; }

    public int IdCredencialParceiroEnvio { get; set; }

    public int IdBeltaro { get; set; }

    /// <summary>
    /// The three names are required strings; null! only quiets the compiler, so a new object holds
    /// null until they are set.
    /// </summary>
    public string NomeColunaLocal { get; set; } = null!;

    public string NomeColunaParceiro { get; set; } = null!;

    public string NomeTabelaLocal { get; set; } = null!;

    public virtual CrmBandeiraRedeCredencialParceiroEnvio IdCredencialParceiroEnvioNavigation { get; set; } = null!;
}
