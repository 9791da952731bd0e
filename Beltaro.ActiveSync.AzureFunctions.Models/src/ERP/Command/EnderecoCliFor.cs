/*
 * Postal address of a CliFor registration as plain text fields, including CodMunicipioIbge;
 * nothing here checks formats such as Cep.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class EnderecoCliFor
{
    public string Cep { get; set; }

    public string Endereco { get; set; }

    public string Numero { get; set; }

    public string Complemento { get; set; }

    public string Bairro { get; set; }

    public string Cidade { get; set; }

    public string CodMunicipioIbge { get; set; }

    public string Uf { get; set; }

    public string Pais { get; set; }

}
