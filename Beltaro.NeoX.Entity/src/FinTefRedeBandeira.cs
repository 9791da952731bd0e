/*
 * Pairs a brand, given by the string IdCodTefBandeira, with a network code LxCodTefRede. It adds
 * an optional custom description, a card type byte and an Inativo flag. FinAdmCartao rows
 * reference each pairing and start as an empty collection.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_TEF_REDE_BANDEIRA.
/// </summary>
public partial class FinTefRedeBandeira
{
    public FinTefRedeBandeira()
    {
        FinAdmCartaos = new HashSet<FinAdmCartao>();
    }

    public int IdTefRedeBandeira { get; set; }

    public string? DescBandeiraPersonalizada { get; set; }

    public string IdCodTefBandeira { get; set; } = null!;

    public bool Inativo { get; set; }

    public string LxCodTefRede { get; set; } = null!;

    public byte? LxTipoCartao { get; set; }

    public virtual FinTefBandeira IdCodTefBandeiraNavigation { get; set; } = null!;

    public virtual ICollection<FinAdmCartao> FinAdmCartaos { get; set; }
}
