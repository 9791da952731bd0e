/*
 * Same CFOP code and description pair as LcfCfopView, under a separate class name.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LcfCfopVeiw
    {
        public string CodCfop { get; set; }
        public string DescCfop { get; set; }
    }
}
