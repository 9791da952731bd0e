/*
 * Second-level grid entry under SkuDefinicaoCor, pairing Definicao2 and Valor2 with an int Posicao
 * and a nullable IdSkuEx. Its lists of external codes and barcodes start null.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class SkuProduto
    {
        public string CodSku { get; set; }
        public string Definicao2 { get; set; }
        public string Valor2 { get; set; }
        public string DescricaoValor2 { get; set; }
        public int Posicao { get; set; }
        public int? IdSkuEx { get; set; }
        public List<SkuExternoUx> SkuExternos { get; set; }
        public List<SkuBarra> SkuCodBarras { get; set; }
    }
}
