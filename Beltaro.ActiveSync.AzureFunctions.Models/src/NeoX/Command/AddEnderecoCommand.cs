namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    /// <summary>
    /// Address of a customer for the back office; TipoEndereco and TipoLogradouro hold the back-office codes.
    /// </summary>
    public class AddEnderecoCommand
    {
        public int TipoEndereco { get; set; }
        public int TipoLogradouro { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string DescUf { get; set; }
        public string DescPais { get; set; }
        public string Cep { get; set; }
        public string ObsEndereco { get; set; }
        public bool? Inativo { get; set; }
        public int? IdBeltaro { get; set; }
    }
}
