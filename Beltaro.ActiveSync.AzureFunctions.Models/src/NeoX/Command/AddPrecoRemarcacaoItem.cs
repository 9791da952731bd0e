/*
 * One markdown line keyed by CodArtigo and CodSku, holding Preco and PrecoOriginal as decimals
 * plus two flags.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class AddPrecoRemarcacaoItem
    {
        public string CodArtigo { get; set; }
        public string CodSku { get; set; }
        public decimal Preco { get; set; }
        public decimal PrecoOriginal { get; set; }
        public bool IndicaArtigo { get; set; }
        public bool IndicaKit { get; set; }
    }
}
