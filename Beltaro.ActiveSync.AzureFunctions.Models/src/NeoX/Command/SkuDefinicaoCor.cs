/*
 * First-level grid entry of AddProdutoCommand, pairing Definicao1 and Valor1 with its SkuProduto
 * list.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class SkuDefinicaoCor
    {
        public string Definicao1 { get; set; }
        public string Valor1 { get; set; }
        public string DescricaoValor1 { get; set; }
        public List<SkuProduto> SKUProdutos { get; set; }
    }
}
