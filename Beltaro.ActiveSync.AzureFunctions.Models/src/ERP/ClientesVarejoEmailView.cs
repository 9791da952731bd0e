/*
 * Holds one e-mail entry of a retail customer, tied to a contact by CodigoContato and flagged as
 * main or not.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class ClientesVarejoEmailView
    {
        public string Email { get; set; }
        public string CodigoContato { get; set; }
        public string TipoEmail { get; set; }
        public string DescEmail { get; set; }
        public bool Principal { get; set; }
        public int? IdBeltaro { get; set; }
    }
}
