/*
 * Carries only the nullable CNPJ of a card accreditor, nested under LjvAdmCartaoView.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class FinCredenciadoraCartaoView
{
    public FinCredenciadoraCartaoView() { }
    public string? Cnpj { get; set; }
}
