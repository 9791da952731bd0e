/*
 * SKU with an id, code, description, gross weight, barcode list, fiscal purpose and article; the
 * constructor creates all three navigations, so none of them starts null.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class PrdSkuProdutoView
{
    public PrdSkuProdutoView()
    {
        this.PrdSkuCodigoBarras = new();
        this.LcfFinalidade = new();
        this.PrdArtigo = new();
    }
    public int IdSku { get; set; }
    public string CodSku { get; set; }
    public string DescSku { get; set; }
    public decimal? PesoBruto { get; set; }

    public List<PrdSkuCodigoBarraView> PrdSkuCodigoBarras { get; set; }
    public LcfFinalidadeView LcfFinalidade { get; set; }
    public PrdArtigoView PrdArtigo { get; set; }
}
