/*
 * Describes one product photo row as a LoteIntegracao whose Id is overridden to return CodProduto.
 * NumeroFoto is not part of Id, so photos 1 and 2 of the same product report the same Id. Code
 * that keys on Id cannot tell those photos apart.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Commands;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class ProdutoFotosResult : LoteIntegracao
    {
        public string CodProduto { get; set; }
        public override string Id => CodProduto;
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
        public int LxStatusRegistro { get; set; }
        public bool FotoEstampa { get; set; }
        public string Tamanho { get; set; }
        public string UrlFoto { get; set; }
    }
}
