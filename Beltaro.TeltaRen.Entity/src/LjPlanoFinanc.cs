using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Financing plan of a store instalment.
/// </summary>
public partial class LjPlanoFinanc
{
    public short IdPlanoFinanciamento { get; set; }

    public string? DescPlanoFinanciamento { get; set; }

    public virtual ICollection<LojaVendaParcela> LojaVendaParcelas { get; set; } = new List<LojaVendaParcela>();
}
