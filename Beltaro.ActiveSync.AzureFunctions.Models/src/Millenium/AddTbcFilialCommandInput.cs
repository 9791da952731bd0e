/*
 * Groups the branch identity fields with four lists: general, delivery and billing addresses, each
 * of its own class, and one state registration per state.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium
{
    /// <summary>
    /// Branch sent to the ERP with its addresses and state registrations.
    /// </summary>
    public class AddTbcFilialCommandInput
    {
        public string CodFilial { get; set; }
        public string Nome { get; set; }
        public string Fantasia { get; set; }
        public string Cnpj { get; set; }
        /// <summary>
        /// cpf and tab_ie keep lower-case names, unlike the other members, and name-based mapping
        /// sees them as written.
        /// </summary>
        public string cpf { get; set; }
        public string PfPj { get; set; }
        public string Ie { get; set; }
        public string UfIe { get; set; }
        public string Email { get; set; }
        public List<AddEnderecoCommand> Endereco { get; set; }
        public List<AddEnderecoEntregaCommand> EnderecoEntrega { get; set; }
        public List<AddEnderecoCobrancaCommand> EnderecoCobranca { get; set; }
        public List<AddTabIeCommand> tab_ie { get; set; }
    }
}
