/*
 * Matches the billing address class field for field; the general address class differs from both
 * only by its phone pair.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command
{
    /// <summary>
    /// Delivery address of a branch for the ERP.
    /// </summary>
    public class AddEnderecoEntregaCommand
    {
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string Estado { get; set; }
        public string Cep { get; set; }
        /// <summary>
        /// NomePais is a country name as text, not a numeric country code such as
        /// DomePaisCodigoIBGE.BRASIL.
        /// </summary>
        public string NomePais { get; set; }
        public string DescTipoEndereco { get; set; }
        public string DicasEndereco { get; set; }
    }
}
