using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Purchase order line a store receipt line can be confirmed against; Pedido and Item identify it.
/// </summary>
public partial class LojaCompraProduto
{
    public string Pedido { get; set; } = null!;

    public short Item { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual ICollection<LojaEntradasProduto> LojaEntradasProdutos { get; set; } = new List<LojaEntradasProduto>();
}
