/*
 * Tax rule: a long id, its description, an aggregated margin percentage as decimal, and its tax
 * situation through IdImpostoCstNavigation.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LcfImpostoRegraView
    {
        public long IdImpostoRegra { get; set; }
        public string DescImpostoRegra { get; set; }
        public decimal PorcMargemAgregada { get; set; }
        public LcfImpostoCstView IdImpostoCstNavigation { get; set; }
    }
}
