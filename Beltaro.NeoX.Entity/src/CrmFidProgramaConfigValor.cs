/*
 * Holds the current string value of one config for one program, identified here by IdFidPrograma
 * together with IdFidConfig. Its history sits in CrmFidProgramaConfigValorLog entries. ValorConfig
 * is text for every config, so any number or flag must be parsed by the reader.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class CrmFidProgramaConfigValor
{
    public CrmFidProgramaConfigValor()
    {
        CrmFidProgramaConfigValorLogs = new HashSet<CrmFidProgramaConfigValorLog>();
    }

    public int IdBeltaro { get; set; }

    public int IdFidPrograma { get; set; }

    public int IdFidConfig { get; set; }

    public string ValorConfig { get; set; } = null!;

    public virtual ICollection<CrmFidProgramaConfigValorLog> CrmFidProgramaConfigValorLogs { get; set; } = new List<CrmFidProgramaConfigValorLog>();

    public virtual CrmFidConfig IdFidConfigNavigation { get; set; } = null!;

    public virtual CrmFidPrograma IdFidProgramaNavigation { get; set; } = null!;
}
