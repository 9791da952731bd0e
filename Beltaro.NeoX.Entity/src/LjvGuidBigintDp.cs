/*
 * Pairs a Guid ValorAntigo with a long ValorNovo and names the Tabela and Coluna the pair applies
 * to, unlike the per-class Guid types.
 */
using System;

namespace Beltaro.NeoX.Entity;

public class LjvGuidBigintDp
{
    public Guid ValorAntigo { get; set; }

    public long ValorNovo { get; set; }

    public string Tabela { get; set; } = null!;

    public string Coluna { get; set; } = null!;
}
