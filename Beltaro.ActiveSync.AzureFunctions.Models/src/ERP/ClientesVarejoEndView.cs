namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    /// <summary>
    /// Address of a retail customer as read from the ERP. TipoEndereco and TipoLogradouro hold
    /// numeric codes as text.
    /// </summary>
    public class ClientesVarejoEndView
    {
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string Uf { get; set; }
        public string Cep { get; set; }
        public string Pais { get; set; }
        public string TipoEndereco { get; set; }
        public string TipoLogradouro { get; set; }
        public string ObsLogradouro { get; set; }
    }
}
