/*
 * Entity for one modalidade base row keyed by a short id. It has five collections of rows that
 * reference that id. Three of the row types shown here (LcfImpostoRegra, LcfImpostoTextoLegal,
 * LcfNaturezaReceitum) carry that short id as their foreign key.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_IMPOSTO_MODALIDADE_BASE.
/// </summary>
public partial class LcfImpostoModalidadeBase
{
    /// <summary>
    /// Each collection starts as an empty HashSet, so callers can enumerate a new instance or add
    /// dependents to it without a null check.
    /// </summary>
    public LcfImpostoModalidadeBase()
    {
        LcfImpostoRegras = new HashSet<LcfImpostoRegra>();
        LcfImpostoTextoLegals = new HashSet<LcfImpostoTextoLegal>();
        LcfNaturezaReceita = new HashSet<LcfNaturezaReceitum>();
        LjvAtendimentoImpostos = new HashSet<LjvAtendimentoImposto>();
        LjvCadRegraFiscals = new HashSet<LjvCadRegraFiscal>();
    }

    public short IdImpostoModalidadeBase { get; set; }

    public int IdBeltaro { get; set; }

    /// <summary>
    /// The type is non-nullable but the initial value is null!, so a new instance holds null until
    /// code or EF Core fills it.
    /// </summary>
    public string CodModalidadeBase { get; set; } = null!;

    public string DescModalidadeBase { get; set; } = null!;

    public bool Inativo { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegras { get; set; }

    public virtual ICollection<LcfImpostoTextoLegal> LcfImpostoTextoLegals { get; set; }

    public virtual ICollection<LcfNaturezaReceitum> LcfNaturezaReceita { get; set; }

    public virtual ICollection<LjvAtendimentoImposto> LjvAtendimentoImpostos { get; set; }

    public virtual ICollection<LjvCadRegraFiscal> LjvCadRegraFiscals { get; set; }
}
