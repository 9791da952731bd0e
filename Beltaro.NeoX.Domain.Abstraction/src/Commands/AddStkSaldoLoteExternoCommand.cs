/*
 * Holds a store code, its IdBeltaro and whether the lot is partial.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands
{
    public class AddStkSaldoLoteExternoCommand
    {
        public int IdBeltaro { get; set; }
        public string CodLoja { get; set; }
        public bool IndicaLoteParcial { get; set; }
    }
}
