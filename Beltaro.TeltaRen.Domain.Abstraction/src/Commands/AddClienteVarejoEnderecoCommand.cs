/*
 * Holds one address (state, country, city, street, number, complement, district, postal code, IBGE
 * code) as an element of AddClientesVarejoCommand.Enderecos.
 */
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands;

public class AddClienteVarejoEnderecoCommand
{
    public string Uf { get; set; }
    public string Pais { get; set; }
    public string Cidade { get; set; }
    public string Endereco { get; set; }
    public string Numero { get; set; }
    public string Complemento { get; set; }
    public string Bairro { get; set; }
    public string Cep { get; set; }
    public string CodMunicipioIbge { get; set; }
}
