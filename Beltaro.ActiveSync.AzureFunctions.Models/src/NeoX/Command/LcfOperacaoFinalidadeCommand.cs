/*
 * Plain data holder pairing a numeric identifier with its description text.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class LcfOperacaoFinalidadeCommand
    {
        public string DescOperacaoFinalidade { get; set; }
        public int IdOperacaoFinalidade { get; set; }
    }
}
