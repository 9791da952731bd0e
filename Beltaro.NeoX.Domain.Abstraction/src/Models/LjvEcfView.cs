/*
 * Serial number and model strings for one ECF record, with no initialization.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvEcfView
{
    public LjvEcfView() { }

    public string NumeroSerie { get; set; }
    public string Modelo { get; set; }
}
