/*
 * Product photo or document identified by the UidDocumento Guid and CodProduto. It carries two
 * byte arrays, Conteudo and Thumbnail, and a Url string, each null until set. LxTipoDocumento,
 * LxTipoExtensao and LxTipoMidia are plain ints that read 0 when unset, while IdDocClassificador
 * and DataCriacao are nullable.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class AddProdutoFotos
    {
        public Guid UidDocumento { get; set; }
        public int? IdDocClassificador { get; set; }
        public string DescDocumento { get; set; }
        public string ObsDoc { get; set; }
        public string CodProduto { get; set; }
        public int LxTipoDocumento { get; set; }
        public int LxTipoExtensao { get; set; }
        public int LxTipoMidia { get; set; }
        public string Url { get; set; }
        public string CorProduto { get; set; }
        public string TamanhoProdutoFoto { get; set; }
        public byte[] Thumbnail { get; set; }
        public byte[] Conteudo { get; set; }
        public string XmlMapeamento { get; set; }
        public string Obs { get; set; }
        public int IdBeltaro { get; set; }
        public string TipoConteudoHttp { get; set; }
        public DateTime? DataCriacao { get; set; }
        public string ChaveFoto { get; set; }
    }
}
