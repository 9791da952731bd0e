/*
 * Carries intermediary data for a sale: the intermediary's CNPJ and trade name, whether payment
 * went through it, and an identifier kept as a string.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.ENUMValidations.ERP;
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddIntermediadorCommand
    {
        public string CnpjIntermediador { get; set; }
        public bool PgtoIntermediador { get; set; }
        public string NomeFantasia { get; set; }
        public string Idcadinttran { get; set; }
    }
}
