/*
 * Maps a PrdSkuEpc RFID tag entity to a PrdSkuEpcView. Explicit member rules copy the flat fields,
 * renaming IdFilialPfj to CodFilial and CodigoEpc to Epc, and take Ean13 from the linked
 * PrdSkuCodigoBarra. AfterMap then calls MontaRomaneioItem to build the nested romaneio view by
 * hand from navigation properties. Those navigations must already be loaded on the source entity,
 * because the view is built only from data the entity holds when it is mapped.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Models.Produto;
using Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Profiles
{
    public class TagRfidProfile : Profile
    {
        public TagRfidProfile()
        {
            TagRfidMap();
        }

        private void TagRfidMap()
        {
            CreateMap<PrdSkuEpc, PrdSkuEpcView>()
                .ForMember(d => d.IdBeltaro,
                    opt => opt.MapFrom(s => s.IdBeltaro)
                )
                .ForMember(d => d.CodFilial,
                    opt => opt.MapFrom(s => s.IdFilialPfj)
                )
                .ForMember(d => d.Epc,
                    opt => opt.MapFrom(s => s.CodigoEpc)
                )
                .ForMember(d => d.Ean13,
                    opt => opt.MapFrom(s => s.PrdSkuCodigoBarra.CodigoBarra)
                )
                .ForMember(d => d.Inativo,
                    opt => opt.MapFrom(s => s.Inativo)
                )
                .ForMember(d => d.DataAlteracao,
                    opt => opt.MapFrom(s => s.DataAlteracao)
                )
                .ForMember(d => d.UltimoTipoMov,
                    opt => opt.MapFrom(s => s.UltimoTipoMov)
                )
                .AfterMap(MontaRomaneioItem);
        }

        /// <summary>
        /// Runs after the member rules and replaces StkRomaneioItems with a list of exactly one
        /// StkRomaneioItemView. That item is built from the tag's single StkRomaneioItem, not from
        /// a collection.
        /// </summary>
        private static void MontaRomaneioItem(PrdSkuEpc src, PrdSkuEpcView dest)
        {
            // IdStkRomaneioItem is left at its default value. The EPC and attendance lists are
            // projected to views that carry only ids, with IdAtendimento copied from each
            // LjvAtendimentoItem.
            dest.StkRomaneioItems = new List<StkRomaneioItemView>()
            {
                new StkRomaneioItemView()
                {
                    // The movement date comes straight from the romaneio header. The operation
                    // purpose text and the inventory description use null-conditional chains, so a
                    // missing operation purpose, related item, header or adjustment leaves that
                    // text null instead of throwing.
                    StkRomaneios = new StkRomaneioView()
                    {
                        DataStkMov = src.StkRomaneioItem.IdStkRomaneioNavigation.DataStkMov,
                        LcfOperacaoFinalidades = new LcfOperacaoFinalidadeView()
                        {
                            DescOperacaoFinalidade = src.StkRomaneioItem.IdStkRomaneioNavigation?.LcfOperacaoFinalidade?.DescOperacaoFinalidade
                        },
                        StkRomaneioAjustes = new StkRomaneioAjusteView()
                        {
                            DescInventario =
                                src.StkRomaneioItem.IdStkRomaneioItemRelacionadoNavigation?.IdStkRomaneioNavigation?.StkRomaneioAjusteIdStkRomaneioNavigation?.DescInventario
                        }
                    },
                    IdStkRomaneioItem = default,
                    StkRomaneioItemEpcs = src.StkRomaneioItemEpcs.Select(x => new StkRomaneioItemEpcView
                            {
                                IdPrdSkuEpc = x.IdPrdSkuEpc,
                                IdStkRomaneioItemEpc = x.IdStkRomaneioItemEpc
                            })
                            .ToList() ?? new List<StkRomaneioItemEpcView>(),
                    LjvAtendimentoItems = src.StkRomaneioItem.LjvAtendimentoItems
                                            .Select((y) => new LjvAtendimentoItemView()
                                            {
                                                IdAtendimento = y.IdAtendimento
                                            })
                                            .ToList() ?? new List<LjvAtendimentoItemView>()
                }
            };
        }
    }
}
