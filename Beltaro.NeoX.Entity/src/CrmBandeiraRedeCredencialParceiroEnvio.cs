/*
 * Entity holding Login, Senha and UrlParceiroEnvio for one TbcBandeiraRede, plus the column
 * mappings that refer to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_BANDEIRA_REDE_CREDENCIAL_PARCEIRO_ENVIO.
/// </summary>
public partial class CrmBandeiraRedeCredencialParceiroEnvio
{
    public CrmBandeiraRedeCredencialParceiroEnvio()
    {
        // Empty at construction, so a credential built in code starts with no mappings rather than
        // a null collection.
        CrmBandeiraRedeConfigParceiroEnvios = new HashSet<CrmBandeiraRedeConfigParceiroEnvio>();
    }

    public int IdCredencialParceiroEnvio { get; set; }

    /// <summary>
    /// The only optional text field here; Login, Senha and UrlParceiroEnvio are all required.
    /// </summary>
    public string? DiretorioGeracaoArquivo { get; set; }

    public int IdBandeiraRede { get; set; }

    public int IdBeltaro { get; set; }

    public string Login { get; set; } = null!;

    public string Senha { get; set; } = null!;

    public string UrlParceiroEnvio { get; set; } = null!;

    public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;

    public virtual ICollection<CrmBandeiraRedeConfigParceiroEnvio> CrmBandeiraRedeConfigParceiroEnvios { get; set; }
}
