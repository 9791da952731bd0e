/*
 * Holds one phone entry of a retail customer's contact, with country code, area code, number and
 * extension as separate strings.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class ClientesVarejoTelView
    {
        public string CodigoContato { get; set; }
        public string DescTelefone { get; set; }
        public string TipoTelefone { get; set; }
        public string Telefone { get; set; }
        public string Ddi { get; set; }
        public string Ddd { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// A string here, while Principal on the e-mail view is a bool, so mappings between them
        /// must convert.
        /// </summary>
        public string Principal { get; set; }
        public string Ramal { get; set; }
        public int? IdBeltaro { get; set; }
    }
}
