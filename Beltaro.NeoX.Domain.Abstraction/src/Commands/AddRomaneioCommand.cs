/*
 * Request carrying a single id, IdNotaFiscalSaida, and no other data.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands
{
    public class AddRomaneioCommand
    {
        public int IdNotaFiscalSaida { get; set; }
    }
}
