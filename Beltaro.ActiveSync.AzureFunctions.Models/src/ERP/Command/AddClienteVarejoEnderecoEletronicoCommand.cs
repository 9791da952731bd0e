/*
 * Carries one e-mail address entry for a retail customer. Inativo is nullable, so an unsent value
 * stays null rather than false, and LxTipoEndEletronico is a byte, limited to 0–255.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddClienteVarejoEnderecoEletronicoCommand
    {
        public string Email { get; set; }
        public bool? Inativo { get; set; }
        public int IdBeltaro { get; set; }
        public int IdPfjEndEletronico { get; set; }
        public long IdCrmPfj { get; set; }
        public byte LxTipoEndEletronico { get; set; }
    }
}
