namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    /// <summary>
    /// E-mail or other electronic address of a customer for the back office.
    /// </summary>
    public class AddEnderecoEletronicoCommand
    {
        public int TipoEndEletronico { get; set; }
        public string LxTipoEndEletronico { get; set; }
        public string EnderecoEletronico { get; set; }
        public bool? Inativo { get; set; }
        public int? IdBeltaro { get; set; }
    }
}
