/*
 * Carries a single text value, CodSittribPai, and nothing else.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class SittrbView
    {
        public string CodSittribPai { get; set; }
    }
}
