/*
 * Defines one parameter with an optional code, an optional value and a required description.
 * CrmParametroRedeValor rows can hold a separate value per TbcBandeiraRede. This class does not
 * choose between the two values.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class CrmParametro
{
    public CrmParametro()
    {
        CrmParametroRedeValors = new HashSet<CrmParametroRedeValor>();
    }

    public int IdBeltaro { get; set; }

    public int IdParametro { get; set; }

    public string? CodParametro { get; set; }

    public string DescParametro { get; set; } = null!;

    public string? ValorParametro { get; set; }

    public virtual ICollection<CrmParametroRedeValor> CrmParametroRedeValors { get; set; } = new List<CrmParametroRedeValor>();
}
