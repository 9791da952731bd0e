/*
 * Purpose entry: a short numeric id paired with its description text.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LcfFinalidadeView
    {
        public short IdFinalidade { get; set; }
        public string DescFinalidade { get; set; }
    }
}
