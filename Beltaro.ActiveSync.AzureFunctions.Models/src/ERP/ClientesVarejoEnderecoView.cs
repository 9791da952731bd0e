namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    /// <summary>
    /// Address of an ERP customer record; the members carry the same names as
    /// AddClienteVarejoEnderecoCommand, so the two map by name in both directions.
    /// </summary>
    public class ClientesVarejoEnderecoView
    {
        public string Uf { get; set; }
        public string Pais { get; set; }
        public string Cidade { get; set; }
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cep { get; set; }
        public string? CodMunicipioIbge { get; set; }
        public string? LxTipoLogradouro { get; set; }
    }
}
