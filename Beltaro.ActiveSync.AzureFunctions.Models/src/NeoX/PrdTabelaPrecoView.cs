/*
 * Carries a price table's code and description as two strings.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class PrdTabelaPrecoView
    {
        public string CodTabelaPreco { get; set; }
        public string DescTabelaPreco { get; set; }
    }
}
