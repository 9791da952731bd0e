/*
 * Plain data holder for a currency code and description, with the account plans, instalments and
 * price tables that use it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Currency; Moeda1 is the code.
/// </summary>
public partial class Moeda
{
    /// <summary>
    /// Named Moeda1 because C# does not let a member share its class's name.
    /// </summary>
    public string Moeda1 { get; set; } = null!;

    public string? DescMoeda { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual ICollection<CtbContaPlano> CtbContaPlanos { get; set; } = new List<CtbContaPlano>();

    public virtual ICollection<LojaVendaParcela> LojaVendaParcelas { get; set; } = new List<LojaVendaParcela>();

    public virtual ICollection<TabelasPreco> TabelasPrecos { get; set; } = new List<TabelasPreco>();
}
