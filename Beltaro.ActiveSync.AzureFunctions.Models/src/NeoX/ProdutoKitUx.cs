/*
 * One kit component: a SKU code and its quantity, which is 0 when unset.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class ProdutoKitUx
    {
        public string? CodSku { get; set; }
        public decimal Qtde { get; set; }
    }
}
