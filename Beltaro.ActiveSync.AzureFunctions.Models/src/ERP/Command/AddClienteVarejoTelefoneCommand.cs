/*
 * Carries one telephone entry for a retail customer, with every number part kept as a string so
 * leading zeros survive.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Pipe;
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddClienteVarejoTelefoneCommand
    {
        public string TipoTelefone { get; set; }
        public string Ddd { get; set; }
        public string Telefone { get; set; }
        public string Ramal { get; set; }
        public string DescTelefone { get; set; }
        /// <summary>
        /// Starts as false, so a payload that omits Inativo yields false; it becomes null only when
        /// null is assigned explicitly.
        /// </summary>
        public bool? Inativo { get; set; } = false;
    }
}
