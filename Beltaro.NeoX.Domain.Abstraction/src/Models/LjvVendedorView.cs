/*
 * Salesperson record holding a code, a name and a CPF as plain strings.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvVendedorView
{
    public LjvVendedorView() { }

    public string CodVendedor { get; set; }
    public string NomeVendedor { get; set; }
    public string Cpf { get; set; }
}
