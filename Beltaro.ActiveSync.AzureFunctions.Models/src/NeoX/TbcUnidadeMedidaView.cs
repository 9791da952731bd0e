/*
 * Gives a unit of measure's name and symbol as strings.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class TbcUnidadeMedidaView
    {
        public string NomeUnidade { get; set; }
        public string SimboloUnidade { get; set; }
    }
}
