/*
 * Holds one customer phone record with its own id IdPfjTelefone and the owning IdCrmPfj.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class ClientesVarejoTelefoneView
    {
        public int IdBeltaro { get; set; }
        public string Ddi { get; set; }
        public int IdPfjTelefone { get; set; }
        public long IdCrmPfj { get; set; }
        public string LxTipoTelefone { get; set; }
        public string Ddd { get; set; }
        public string Telefone { get; set; }
        public string Ramal { get; set; }
        public string ObsTelefone { get; set; }
        /// <summary>
        /// Starts as false, so a new instance counts as active until set; it can still be set to
        /// null.
        /// </summary>
        public bool? Inativo { get; set; } = false;
    }
}
