/*
 * Plain data holder for an outgoing operation nature, its accounting operation type and the
 * billing rows that use it; the collection starts empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Outgoing operation nature; NaturezaSaida is the code.
/// </summary>
public partial class NaturezasSaidas
{
    public string NaturezaSaida { get; set; } = null!;

    public string? DescNatureza { get; set; }

    public int? CtbTipoOperacao { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual ICollection<Faturamento> Faturamentos { get; set; } = new List<Faturamento>();
}
