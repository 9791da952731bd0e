/*
 * Entity for one natureza receita code whose three required short keys tie it to an imposto, a CST
 * and a modalidade base. LcfImpostoRegra refers to it only through a nullable IdNaturezaReceita,
 * with no navigation.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_NATUREZA_RECEITA.
/// </summary>
public partial class LcfNaturezaReceitum
{
    public int IdNaturezaReceita { get; set; }

    public string CodNaturezaReceita { get; set; } = null!;

    public string DescNaturezaReceita { get; set; } = null!;

    public short IdImposto { get; set; }

    public short IdImpostoCst { get; set; }

    public short IdImpostoModalidadeBase { get; set; }

    public virtual LcfImposto IdImpostoNavigation { get; set; } = null!;

    public virtual LcfImpostoCst IdImpostoCstNavigation { get; set; } = null!;

    public virtual LcfImpostoModalidadeBase IdImpostoModalidadeBaseNavigation { get; set; } = null!;
}
