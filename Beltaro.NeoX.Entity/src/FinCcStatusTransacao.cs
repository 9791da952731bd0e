/*
 * Maps one FinCcStatusTransacao lookup row with a required code and description. FinCcVendum
 * refers to it through two keys, IdCcStatusTransacaoRede and IdCcStatusTransacaoTef, so it holds
 * two separate inverse collections, and a status can sit in either or both.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CC_STATUS_TRANSACAO.
/// </summary>
public partial class FinCcStatusTransacao
{
    public FinCcStatusTransacao()
    {
        FinCcVendumIdCcStatusTransacaoRedeNavigations = new HashSet<FinCcVendum>();
        FinCcVendumIdCcStatusTransacaoTefNavigations = new HashSet<FinCcVendum>();
    }

    public int IdCcStatusTransacao { get; set; }

    public string CodCcStatusTransacao { get; set; } = null!;

    public string DescCcStatusTransacao { get; set; } = null!;

    public virtual ICollection<FinCcVendum> FinCcVendumIdCcStatusTransacaoRedeNavigations { get; set; }

    public virtual ICollection<FinCcVendum> FinCcVendumIdCcStatusTransacaoTefNavigations { get; set; }
}
