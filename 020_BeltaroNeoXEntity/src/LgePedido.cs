using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// LgePedido row.
/// </summary>
public partial class LgePedido
{
    public LgePedido()
    {
        LgePedidoItems = new HashSet<LgePedidoItem>();
    }

    public virtual ICollection<LgePedidoItem> LgePedidoItems { get; set; }
}
