/*
 * Holds a reduced barcode row with only CodigoBarra, Produto, CorProduto and Tamanho, and no
 * navigation properties.
 */
#nullable disable
using Beltaro.TeltaRen.Entity;
namespace Beltaro.TeltaRen.Entity;

public class ProdutosBarraInventario
{
    public string CodigoBarra { get; set; }
    public string Produto { get; set; }
    public string CorProduto { get; set; }
    public int Tamanho { get; set; }
}
