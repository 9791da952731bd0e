/*
 * Postal address of a retail customer as text; unlike EnderecoCliFor it splits out TipoLogradouro
 * and Logradouro and has no municipality code.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class EnderecoClientesVarejo
{
    public string TipoLogradouro { get; set; }

    public string Logradouro { get; set; }

    public string Cep { get; set; }

    public string Endereco { get; set; }

    public string Numero { get; set; }

    public string Complemento { get; set; }

    public string Bairro { get; set; }

    public string Cidade { get; set; }

    public string Uf { get; set; }

    public string Pais { get; set; }
}
