/*
 * Holds one card brand keyed by the string IdCodTefBandeira, with a required description and
 * optional conciliation, Confaz and CNPJ codes. FinCcVendum refers to it through two separate
 * relationships, so there are two collections of the same type, one per foreign key.
 * FinImportacaoDoc and FinTefRedeBandeira rows also reference it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_TEF_BANDEIRA.
/// </summary>
public partial class FinTefBandeira
{
    public FinTefBandeira()
    {
        // All four collections start empty, so a new brand never exposes a null collection.
        FinCcVendumIdCodTefBandeiraRedeNavigations = new HashSet<FinCcVendum>();
        FinCcVendumIdCodTefBandeiraTefNavigations = new HashSet<FinCcVendum>();
        FinImportacaoDocs = new HashSet<FinImportacaoDoc>();
        FinTefRedeBandeiras = new HashSet<FinTefRedeBandeira>();
    }

    /// <summary>
    /// This is a string key marked null!, so a new instance has no key until one is assigned.
    /// </summary>
    public string IdCodTefBandeira { get; set; } = null!;

    public string? CodBandeiraConciliacao { get; set; }

    public string? CodBandeiraConfaz { get; set; }

    public string? CodCnpj { get; set; }

    public string? CodTransacaoRedeConciliacao { get; set; }

    public string DescTefBandeira { get; set; } = null!;

    public virtual ICollection<FinCcVendum> FinCcVendumIdCodTefBandeiraRedeNavigations { get; set; }

    public virtual ICollection<FinCcVendum> FinCcVendumIdCodTefBandeiraTefNavigations { get; set; }

    public virtual ICollection<FinImportacaoDoc> FinImportacaoDocs { get; set; }

    public virtual ICollection<FinTefRedeBandeira> FinTefRedeBandeiras { get; set; }
}
