/*
 * Holds one barcode row for a SKU, where CodigoBarra itself may be null, with IndicaAlternativo,
 * Inativo and IndicaGtinFiscal flags, a byte type and one optional PrdSkuEpc reference.
 */
namespace Beltaro.NeoX.Entity;

public class PrdSkuCodigoBarra
{
    public int IdBeltaro { get; set; }

    public long IdSkuCodigoBarra { get; set; }

    public int IdSku { get; set; }

    public string? CodigoBarra { get; set; }

    public bool IndicaAlternativo { get; set; }

    public bool Inativo { get; set; }

    public byte LxTipoCodigoBarra { get; set; }

    public bool IndicaGtinFiscal { get; set; }

    public virtual PrdSkuProduto IdSkuNavigation { get; set; } = null!;

    public virtual PrdSkuEpc? PrdSkuEpc { get; set; }
}
