/*
 * Pairs a Guid ValorAntigo with a long ValorNovo and has no navigations.
 */
using System;

namespace Beltaro.NeoX.Entity;

public class LjvEcfOperacaoGuid
{
    public long ValorNovo { get; set; }

    public Guid ValorAntigo { get; set; }
}
