/*
 * Four SKU generation modes numbered 1 to 4; zero matches none of them.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Enum;

public enum TipoCodigoSku
{
    GeraSkuProdutoCorTamanho = 1,
    GeraSkuProdutoCor = 2,
    GeraSkuProdutoTamanho = 3,
    GeraSkuSomenteProduto = 4,
}
