/*
 * Holds one electronic address of a customer, keyed by IdPfjEndEletronico and linked to its owner
 * through IdCrmPfj.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class ClientesVarejoEnderecoEletronicoView
    {
        public int IdBeltaro { get; set; }
        public int IdPfjEndEletronico { get; set; }
        public long IdCrmPfj { get; set; }
        public byte LxTipoEndEletronico { get; set; }
        public string EnderecoEletronico { get; set; }
        /// <summary>
        /// Nullable, so an unknown status stays apart from active (false).
        /// </summary>
        public bool? Inativo { get; set; }
    }
}
