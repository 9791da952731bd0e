/*
 * Tax situation code and description; LcfImpostoRegraView and LjvAtendimentoImpostoView both nest
 * it.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LcfImpostoCstView
    {
        public string CodSituacaoTributaria { get; set; }
        public string DescSituacaoTributaria { get; set; }
    }
}
