/*
 * Describes one product photo: where it is found (path, URL, content or thumbnail), its colour and
 * size, and the channels it is flagged for.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class ProdutoFotosView {
        public string CodProduto { get; set; }
        /// <summary>
        /// Together with CodProduto this gives the same pair of keys as the photo removal view.
        /// </summary>
        public int NumeroFoto { get; set; }
        public string Legenda { get; set; }
        public string PathFoto { get; set; }
        public string Obs { get; set; }
        public bool FotoCatalogo { get; set; }
        public bool FotoB2C { get; set; }
        public bool FotoB2B { get; set; }
        public string CorProduto { get; set; }
        public string ThumbnailFoto { get; set; }
        public string ConteudoFoto { get; set; }
        public bool FotoLoja { get; set; }
        /// <summary>
        /// An int here, while KitProdutoView holds its LxStatusRegistro as a decimal.
        /// </summary>
        public int LxStatusRegistro { get; set; }
        public bool FotoEstampa { get; set; }
        public string Tamanho { get; set; }
        public string UrlFoto { get; set; }
        public int IdBeltaro { get; set; }
    }   
}
