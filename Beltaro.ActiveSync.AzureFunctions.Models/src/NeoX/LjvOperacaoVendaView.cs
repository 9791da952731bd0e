/*
 * Sale operation as a code string paired with its description.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvOperacaoVendaView
    {
        public string CodOperacao { get; set; }
        public string DescOperacao { get; set; }
    }
}
