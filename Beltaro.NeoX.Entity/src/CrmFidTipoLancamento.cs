/*
 * Describes one entry type: a description, an IndicaCredito bool and a byte LxTipoPonto, plus the
 * CrmFidLancamento records of that type.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class CrmFidTipoLancamento
{
    public CrmFidTipoLancamento()
    {
        CrmFidLancamentos = new HashSet<CrmFidLancamento>();
    }

    public int IdBeltaro { get; set; }

    public int IdTipoLancamento { get; set; }

    public string DescTipoLancamento { get; set; } = null!;

    public bool IndicaCredito { get; set; }

    public byte LxTipoPonto { get; set; }

    public virtual ICollection<CrmFidLancamento> CrmFidLancamentos { get; set; } = new List<CrmFidLancamento>();
}
