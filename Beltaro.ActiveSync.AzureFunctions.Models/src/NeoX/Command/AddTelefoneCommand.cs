namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    /// <summary>
    /// Phone of a customer for the back office; TipoTelefone holds the back-office code.
    /// </summary>
    public class AddTelefoneCommand
    {
        public int TipoTelefone { get; set; }
        public string Ddd { get; set; }
        public string Telefone { get; set; }
        public string Ramal { get; set; }
        public string ObsTelefone { get; set; }
        public bool? Inativo { get; set; }
        public int? IdBeltaro { get; set; }
    }
}
