/*
 * Carries one product photo or document for storage: its Guid id and optional UidDocBaseGerador,
 * classifier and IdBeltaro ids, file name and descriptions, one byte each for document type,
 * extension and media type, and the media as a Url, raw Conteudo bytes and a Thumbnail, plus photo
 * number, colour and size.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands
{
    public class AddProdutoFotosCommand
    {
        public Guid UidDocumento { get; set; }
        public Guid? UidDocBaseGerador { get; set; }
        public long IdDocClassificador { get; set; }
        public string NomeArquivo { get; set; }
        public string DescDocumento { get; set; }
        public string ObsDoc { get; set; }
        public string CodProduto { get; set; }
        public byte LxTipoDocumento { get; set; }
        public byte LxTipoExtensao { get; set; }
        public byte LxTipoMidia { get; set; }
        public string Url { get; set; }
        public byte[] Thumbnail { get; set; }
        public byte[] Conteudo { get; set; }
        public string XmlMapeamento { get; set; }
        public string Obs { get; set; }
        public int IdBeltaro { get; set; }
        public string TipoConteudoHttp { get; set; }
        /// <summary>
        /// TamanhoMidia is nullable, so an unknown media size stays null instead of 0.
        /// </summary>
        public int? TamanhoMidia { get; set; }
        public DateTime DataCriacao { get; set; }
        /// <summary>
        /// Photo number; together with CodProduto and IdBeltaro it is what the delete command uses
        /// to pick a photo.
        /// </summary>
        public int NumeroFoto { get; set; }
        public string PathFoto { get; set; }
        public string CorProduto { get; set; }
        public string TamanhoProdutoFoto { get; set; }
        public string ChaveFoto { get; set; }

    }
}
