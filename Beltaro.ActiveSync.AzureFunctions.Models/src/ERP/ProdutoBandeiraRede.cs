/*
 * Pairs a store network code with its description.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class ProdutoBandeiraRede
    {
        public string RedeLoja { get; set; }
        public string DescRedeLoja { get; set; }
    }
}
