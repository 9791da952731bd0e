/*
 * Builds the AutoMapper rule that turns one sale-item view row into a fiscal item command for the
 * SAT receipt. Most fields are copied directly or read through the item's SKU and article chain,
 * and the item's tax rows are converted by a nested mapping. A final post-map step runs once every
 * member has been filled.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda
{
    public partial class LojaVendaCommandInputProfiler : Profile
    {
        /// <summary>
        /// Registers a map only; it must run while this profile is being configured.
        /// </summary>
        private void LjvAtendimentoItemViewMap()
        {
            // Both Encargos and ValorEncargos take ValorAcrescimoSubtotalRateio. The barcode comes
            // from the SKU's first barcode entry. The tax list goes through context.Mapper, so a
            // map to LojaCfSatImpostoCommand must exist in the same configuration. ObsItem and
            // PesoLiquido keep their defaults. ImpostoSat runs in AfterMap, so it sees the fully
            // mapped destination, including the taxes.
            CreateMap<LjvAtendimentoItemView, LojaCfSatItemCommand>()
                .ForMember(d => d.CodigoBarra, opt => opt.MapFrom(s => s.PrdSkuProduto.PrdSkuCodigoBarras.FirstOrDefault().CodigoBarra))
                .ForMember(d => d.CodigoFiscalOperacao, opt => opt.MapFrom(s => s.CodCfop))
                .ForMember(d => d.CodigoItem, opt => opt.MapFrom(s => s.PrdSkuProduto.CodSku))
                .ForMember(d => d.DescontoItem, opt => opt.MapFrom(s => s.DescontoItem))
                .ForMember(d => d.DescricaoItem, opt => opt.MapFrom(s => s.PrdSkuProduto.PrdArtigo.DescArtigo))
                .ForMember(d => d.Encargos, opt => opt.MapFrom(s => s.ValorAcrescimoSubtotalRateio))
                .ForMember(d => d.itemcfe, opt => opt.MapFrom(s => s.SeqItem))
                .ForMember(d => d.LojaCfSatImpostos, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<List<LojaCfSatImpostoCommand>>(src.LjvAtendimentoImpostos)))
                .ForMember(d => d.ObsItem, opt => opt.Ignore())
                .ForMember(d => d.PesoLiquido, opt => opt.Ignore())
                .ForMember(d => d.PorcentagemItemRateio, opt => opt.MapFrom(s => s.PorcentagemItemRateio))
                .ForMember(d => d.PrecoUnitario, opt => opt.MapFrom(s => DecimalPositivo(s.PrecoUnitario)))                
                .ForMember(d => d.QtdeItem, opt => opt.MapFrom(s => s.QtdeItem))                
                .ForMember(d => d.TributIcms, opt => opt.MapFrom(s => s.PrdSkuProduto.PrdArtigo.Sittrb.CodSittribPai))
                .ForMember(d => d.ValorAproxImpostos, opt => opt.MapFrom(s => s.ValorAproxImpostos))
                .ForMember(d => d.ValorDescontos, opt => opt.MapFrom(s => s.ValorDescontoSubtotalRateio))
                .ForMember(d => d.ValorEncargos, opt => opt.MapFrom(s => s.ValorAcrescimoSubtotalRateio))

                .AfterMap((src, dest) => ImpostoSat(src, dest));
        }
    }
}
