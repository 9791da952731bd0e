/*
 * Store with its code, description and an int IdGepcon.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvLojaView
    {
        public string CodLoja { get; set; }
        public string DescLoja { get; set; }
        public int IdGepcon { get; set; }
    }
}
