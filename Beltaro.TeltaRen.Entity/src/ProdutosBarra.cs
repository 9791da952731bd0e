/*
 * Holds one barcode row as plain properties, with navigation objects for both its ProdutoCore and
 * its Produto; the string keys and those objects are separate members and nothing here keeps them
 * in step.
 */
#nullable disable
namespace Beltaro.TeltaRen.Entity;

public class ProdutosBarra
{
    public string CodigoBarra { get; set; }
    public string Produto { get; set; }
    public string CorProduto { get; set; }
    public int Tamanho { get; set; }
    public string Grade { get; set; }
    public DateTime? DataParaTransferencia { get; set; }
    public string NomeClifor { get; set; }
    public bool CodigoBarraPadrao { get; set; }
    public bool Inativo { get; set; }
    public byte? TipoCodBar { get; set; }
    public int LxStatusRegistro { get; set; }
    public int? IdSku { get; set; }
    public byte[] LxHash { get; set; }
    public virtual ProdutoCore ProdutoCore { get; set; }
    public virtual Produto Produtos { get; set; }
}
