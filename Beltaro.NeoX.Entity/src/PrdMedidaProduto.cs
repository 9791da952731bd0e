/*
 * Names one product measure through DescMedidaProduto; the constructor starts
 * PrdTabelaMedidaProdutos as an empty HashSet, so a new instance never holds a null collection.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class PrdMedidaProduto
{
    public PrdMedidaProduto()
    {
        PrdTabelaMedidaProdutos = new HashSet<PrdTabelaMedidaProduto>();
    }
    public int IdBeltaro { get; set; }

    public int IdMedidaProduto { get; set; }

    public string DescMedidaProduto { get; set; } = null!;

    public virtual ICollection<PrdTabelaMedidaProduto> PrdTabelaMedidaProdutos { get; set; }
}
