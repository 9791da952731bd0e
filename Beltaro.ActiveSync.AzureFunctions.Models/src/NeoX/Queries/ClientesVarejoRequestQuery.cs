/*
 * Defines the shape a retail-customer query answers with, one Item per customer. All members are
 * lower-case, and every field is a string except the three nullable dates and the inativo bool.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;

/// <summary>
/// Retail customers as answered by the query, one Item per customer.
/// </summary>
public class ClientesVarejoRequestQuery
{
    /// <summary>
    /// Carries no numeric codes: tipoVarejo, estadoCivil and sexo are strings. Address, e-mail and
    /// phones are single flat fields rather than the child lists of AddClienteCommandInput.
    /// </summary>
    public class Item
    {
        public string codigoCliente { get; set; }
        public string clienteVarejo { get; set; }
        public string cpfCgc { get; set; }
        public string tipoVarejo { get; set; }
        public string rgIe { get; set; }
        public string estadoCivil { get; set; }
        public string sexo { get; set; }
        public DateTime? aniversario { get; set; }
        public DateTime? cadastramento { get; set; }
        public DateTime? ultimaCompra { get; set; }
        public bool inativo { get; set; }
        public string obs { get; set; }
        public string email { get; set; }
        public string ddd { get; set; }
        public string telefone { get; set; }
        public string dddCelular { get; set; }
        public string celular { get; set; }
        public string endereco { get; set; }
        public string numero { get; set; }
        public string complemento { get; set; }
        public string bairro { get; set; }
        public string cidade { get; set; }
        public string uf { get; set; }
        public string pais { get; set; }
        public string cep { get; set; }
    }
}
