/*
 * Holds a card administrator's code and description; the nested accreditor starts null because the
 * constructor sets nothing.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvAdmCartaoView
{
    public LjvAdmCartaoView() { }
    public string CodAdmCartao { get; set; }
    public string DescAdmCartao { get; set; }
    public FinCredenciadoraCartaoView FinCredenciadoraCartao { get; set; }
}
