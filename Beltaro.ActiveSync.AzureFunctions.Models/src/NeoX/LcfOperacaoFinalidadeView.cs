/*
 * Operation purpose entry holding an int id and its description.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LcfOperacaoFinalidadeView
    {
        public string DescOperacaoFinalidade { get; set; }
        public int IdOperacaoFinalidade { get; set; }
    }
}
