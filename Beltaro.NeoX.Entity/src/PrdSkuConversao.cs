/*
 * Maps a SKU to four non-nullable strings that start as null until set, plus a byte Ordem ranging
 * 0 to 255.
 */
namespace Beltaro.NeoX.Entity;

public class PrdSkuConversao
{
    public int IdBeltaro { get; set; }

    public int IdSku { get; set; }

    public string Produto { get; set; } = null!;

    public string CorProduto { get; set; } = null!;

    public byte Ordem { get; set; }

    public string Tamanho { get; set; } = null!;

    public string Grade { get; set; } = null!;

    public virtual PrdSkuProduto IdSkuNavigation { get; set; } = null!;
}
