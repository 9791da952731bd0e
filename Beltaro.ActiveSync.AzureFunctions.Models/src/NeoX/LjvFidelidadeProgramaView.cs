/*
 * Loyalty program carried only by its description text.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvFidelidadeProgramaView
    {
        public string DescFidelidadePrograma { get; set; }
    }
}
