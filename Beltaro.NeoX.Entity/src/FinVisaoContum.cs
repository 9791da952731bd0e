/*
 * Holds one account line of a FinVisao, with a code, description, level, order and the
 * IndicaSintetica and IndicaBaseVertical flags. IdFinVisaoContaSuperior is a plain nullable id
 * with no navigation declared here, so related lines must be found by id. Analytic lines collect
 * in FinVisaoContaAnaliticas, which starts empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_VISAO_CONTA.
/// </summary>
public partial class FinVisaoContum
{
    public FinVisaoContum()
    {
        FinVisaoContaAnaliticas = new HashSet<FinVisaoContaAnalitica>();
    }

    public int IdFinVisaoConta { get; set; }

    public string? CodVisaoConta { get; set; }

    public string? DescVisaoConta { get; set; }

    public int IdFinVisao { get; set; }

    public int? IdFinVisaoContaSuperior { get; set; }

    public int IdBeltaro { get; set; }

    public bool IndicaBaseVertical { get; set; }

    public bool IndicaSintetica { get; set; }

    public int? NivelVisao { get; set; }

    public int OrdemVisao { get; set; }

    public virtual FinVisao IdFinVisaoNavigation { get; set; } = null!;

    public virtual ICollection<FinVisaoContaAnalitica> FinVisaoContaAnaliticas { get; set; }
}
