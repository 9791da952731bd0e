/*
 * Carries a single 64-bit identifier; it has no other state.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class LjvAtendimentoItemCommand
    {
        public long IdAtendimento { get; set; }
    }
}
