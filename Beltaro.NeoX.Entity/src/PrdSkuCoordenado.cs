/*
 * Link row placing one SKU on one PrdCoordenadoCartela; both ids are non-nullable, each with a
 * required reference.
 */
namespace Beltaro.NeoX.Entity;

public class PrdSkuCoordenado
{
    public int IdBeltaro { get; set; }

    public int IdPrdSkuCoordenado { get; set; }

    public int IdPrdCartela { get; set; }

    public int IdSku { get; set; }

    public virtual PrdCoordenadoCartela IdPrdCartelaNavigation { get; set; } = null!;

    public virtual PrdSkuProduto IdSkuNavigation { get; set; } = null!;
}
