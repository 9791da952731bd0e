namespace Beltaro.NeoX.Domain.Abstraction.Models;

/// <summary>
/// Currency of a sale payment.
/// </summary>
public class TcsMoedaIndicadorView
{
    public string SiglaMoedaIndicador { get; set; }
    public string NomeMoeda { get; set; }
}
