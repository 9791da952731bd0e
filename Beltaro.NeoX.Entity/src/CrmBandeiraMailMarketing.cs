/*
 * Entity linking a CrmParceiroEnvio to a TbcBandeiraRede for one LxMeioComunicacao, with an
 * optional Login, Senha and UrlWebService.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_BANDEIRA_MAIL_MARKETING.
/// </summary>
public partial class CrmBandeiraMailMarketing
{
    public int IdParceiroEnvio { get; set; }

    public int IdBandeiraRede { get; set; }

    /// <summary>
    /// A plain byte, so its codes range from 0 to 255; here it is required, unlike the nullable one
    /// on CrmAcaoLogContato.
    /// </summary>
    public byte LxMeioComunicacao { get; set; }

    public int IdBeltaro { get; set; }

    public string? Login { get; set; }

    public string? Senha { get; set; }

    public string? UrlWebService { get; set; }

    public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;

    public virtual CrmParceiroEnvio IdParceiroEnvioNavigation { get; set; } = null!;
}
