/*
 * Cancellation reason with a nullable short id and a description string.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvMotivoCancelamentoView
{
    public LjvMotivoCancelamentoView() { }

    public short? IdMotivoCancelamento { get; set; }
    public string DescMotivoCancelamento { get; set; }
}
