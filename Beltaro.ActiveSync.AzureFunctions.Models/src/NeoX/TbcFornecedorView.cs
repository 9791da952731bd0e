/*
 * Supplier data. The three flags are independent bools, so an absent flag reads as false and any
 * combination of flags is possible.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class TbcFornecedorView
    {
        public string? CodigoFornecedor { get; set; }
        public string? NomeFornecedor { get; set; }
        public string? CnpjCpf { get; set; }
        public bool IndicaLicenciado { get; set; }
        public bool Inativo { get; set; }
        public bool IndicaFornecedorProdutos { get; set; }
    }
}
