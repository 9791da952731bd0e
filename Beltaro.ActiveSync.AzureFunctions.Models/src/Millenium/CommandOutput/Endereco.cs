namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.CommandOutput
{
    /// <summary>
    /// One address of a customer record; Desc_Tipo_Endereco tells the principal address
    /// ("PRINCIPAL") and the delivery one ("ENTREGA") from the others.
    /// </summary>
    public class Endereco
    {
        public string Desc_Tipo_Endereco { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string Estado { get; set; }
        public string Cep { get; set; }
        public string Nome_Pais { get; set; }
        public string Dicas_Endereco { get; set; }
        public string Ddd { get; set; }
        public string Fone { get; set; }
    }
}
