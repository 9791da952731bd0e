/*
 * Builds AutoMapper configuration that turns product photo views into command objects, with one
 * map for adding photos and one for deleting them, each also registered in reverse. The
 * constructor sets null-collection handling and then registers both maps. Photo contents arrive as
 * Base64 text and are decoded to bytes during mapping. Several destination fields are filled with
 * fixed constants rather than source values.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Helper;
using System;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.UX
{
    public class ProdutoFotosCommandProfile: Profile
    {
        public ProdutoFotosCommandProfile()
        {
            // With this set, a null source collection maps to null instead of to an empty
            // collection.
            AllowNullCollections = true;
            ProdutoFotosCommandViewMap();
            ProdutoFotosExlusaoCommandViewMap();
        }

        /// <summary>
        /// Each Map call creates a fresh UidDocumento through Guid.NewGuid, so mapping the same
        /// view twice yields two different ids. DescDocumento joins product code and photo number,
        /// so "A10" and 3 give "A10_3". Thumbnail and Conteudo become null for null or empty text,
        /// while text that is not valid Base64 makes Convert.FromBase64String throw a
        /// FormatException during mapping.
        /// </summary>
        private void ProdutoFotosCommandViewMap() =>
            CreateMap<ProdutoFotosView, AddProdutoFotos>()
                .ForMember(d => d.UidDocumento,
                    opt => opt.MapFrom(_=> Guid.NewGuid()))
                .ForMember(d=>d.IdDocClassificador,
                    opt => opt.Ignore())
                .ForMember(d=>d.DescDocumento,
                    opt => opt.MapFrom(s => $"{s.CodProduto}_{s.NumeroFoto}"))
                .ForMember(d => d.ObsDoc,
                    opt => opt.Ignore())
                .ForMember(d => d.CodProduto,
                    opt => opt.MapFrom(s => s.CodProduto))
                .ForMember(d => d.LxTipoDocumento,
                    opt => opt.MapFrom(s => 1))
                .ForMember(d => d.LxTipoExtensao,
                    opt => opt.MapFrom(s => 0))
                .ForMember(d => d.LxTipoMidia,
                    opt => opt.MapFrom(s => 1))
                .ForMember(d => d.Url,
                    opt => opt.MapFrom(s => s.UrlFoto))
                .ForMember(d => d.CorProduto,
                    opt => opt.MapFrom(s => s.CorProduto))
                .ForMember(d => d.TamanhoProdutoFoto,
                    opt => opt.MapFrom(s => s.Tamanho))
                .ForMember(d => d.Thumbnail,
                    opt => opt.MapFrom(s => string.IsNullOrEmpty(s.ThumbnailFoto) ? null : Convert.FromBase64String(s.ThumbnailFoto)))
                .ForMember(d => d.Conteudo,
                    opt => opt.MapFrom(s => string.IsNullOrEmpty(s.ConteudoFoto) ? null : Convert.FromBase64String(s.ConteudoFoto)))
                .ForMember(d => d.XmlMapeamento,
                    opt => opt.MapFrom(_ => (string)null))
                .ForMember(d => d.Obs,
                    opt => opt.MapFrom(s => $"Integracao LDC"))
                .ForMember(d => d.IdBeltaro,
                    opt => opt.MapFrom(s => s.IdBeltaro))
                .ForMember(d => d.TipoConteudoHttp,
                    opt => opt.MapFrom(s => "image/jpeg"))
                .ForMember(d => d.DataCriacao,
                    opt => opt.Ignore())
                .ForMember(d => d.ChaveFoto,
                    opt => opt.MapFrom(s=> ProdutosHelper.GenerateChaveFoto(s.CodProduto,s.CorProduto, s.Tamanho)))
               
                .ReverseMap()
                ;

        /// <summary>
        /// This removal map copies only the three identifying fields, and ReverseMap also lets a
        /// DeleteProdutoFotosExclusao map back to the view.
        /// </summary>
        private void ProdutoFotosExlusaoCommandViewMap() =>
            CreateMap<ProdutoFotosExlusaoView, DeleteProdutoFotosExclusao>()
                .ForMember(d => d.IdBeltaro,
                    opt => opt.MapFrom(s => s.IdBeltaro))
                .ForMember(d => d.CodProduto,
                    opt => opt.MapFrom(s => s.CodProduto))
                .ForMember(d => d.NumeroFoto,
                    opt => opt.MapFrom(s => s.NumeroFoto))
                .ReverseMap()
                ;
    }
}
