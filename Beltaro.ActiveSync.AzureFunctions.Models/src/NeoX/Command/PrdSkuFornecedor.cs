/*
 * Supplier row listed under SkuBarra.PrdSkuFornecedores. FatorConversaoFornecedor is a
 * non-nullable decimal that reads 0 when unset, while DiasEntrega and QtdeMinCompra are nullable.
 * CodSkuBase also appears on SkuExternoUx.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class PrdSkuFornecedor
    {
        public string RefFornecedor { get; set; }
        public string DescFornecedor { get; set; }
        public decimal FatorConversaoFornecedor { get; set; }
        public int? DiasEntrega { get; set; }
        public bool IndicaFornecedorPrincipal { get; set; }
        public bool IndicaFabricante { get; set; }
        public decimal? QtdeMinCompra { get; set; }
        public string CodBarraRef { get; set; }
        public string UnidadeRef { get; set; }
        public string CpfCnpjRef { get; set; }
        public string CodSkuBase { get; set; }
    }
}
