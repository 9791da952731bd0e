/*
 * Cancellation reason: a nullable short id paired with its description.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvMotivoCancelamentoView
    {
        public short? IdMotivoCancelamento { get; set; }
        public string DescMotivoCancelamento { get; set; }
    }
}
