/*
 * Pairs a CFOP code with its description, both held as strings.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LcfCfopView
    {
        public string CodCfop { get; set; }
        public string DescCfop { get; set; }
    }
}
