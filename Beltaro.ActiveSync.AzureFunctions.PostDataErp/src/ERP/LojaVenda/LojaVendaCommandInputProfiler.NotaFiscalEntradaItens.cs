/*
 * Defines AutoMapper maps that turn an incoming invoice item view, and the tax views attached to
 * it, into store invoice item and tax commands. The item map hands its tax list to the tax map
 * through the mapping context, so both methods must register their maps in the same configuration
 * before any item is mapped.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Converter;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using System;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;
public partial class LojaVendaCommandInputProfiler : Profile
{
    /// <summary>
    /// The unit price arrives as text and is parsed with the input culture; text that fails to
    /// parse becomes 0 rather than an error. For example, "abc" gives 0M.
    /// </summary>
    private void LnfNotaFiscalItemEntradaViewMap()
    {
        // Builds an item command from an incoming invoice line. Observation and approximate taxes
        // are ignored and stay at their defaults; freight, insurance and the sequence number each
        // becomes zero when absent.
        CreateMap<LnfNotaFiscalItemEntradaView, AddLojaNotaFiscalItemCommand>()
        .ForMember(d => d.ClassificacaoFiscal, opt => opt.MapFrom(s => s.LcfClassifFiscal.CodClassifFiscal))
        .ForMember(d => d.CodigoBarra, opt => opt.MapFrom(s => s.CodigoBarra))
        .ForMember(d => d.CodigoFiscalOperacao, opt => opt.MapFrom(s => s.LcfCfop.CodCfop))
        .ForMember(d => d.CodigoItem, opt => opt.MapFrom(s => s.CodItemFiscal))
        .ForMember(d => d.DescontoItem, opt => opt.MapFrom(s => s.ValorDescontoItem))
        .ForMember(d => d.DescricaoItem, opt => opt.MapFrom(s => s.DescItemFiscal))
        .ForMember(d => d.ItemNfe, opt => opt.MapFrom(s => s.ItemSequencia ?? 0))
        .ForMember(d => d.LojaNotaFiscalImpostos, opt => opt.MapFrom((src, dest, i, context) =>
        {
            // Each tax view goes through the map registered by
            // LnfNotaFiscalItemEntradaImpostosViewMap within the current mapping context,
            // producing one tax command per view in the same order.
            return context.Mapper.Map<List<LnfNotaFiscalItemEntradaImpostosView>, List<AddLojaNotaFiscalImpostoCommand>>(src.LnfNotaFiscalItemEntradaImpostos);
        }))
        .ForMember(d => d.ObsItem, opt => opt.Ignore())
        .ForMember(d => d.PesoLiquido, opt => opt.MapFrom(s => s.PesoLiquido))
        .ForMember(d => d.PrecoUnitario, opt => opt.MapFrom((s, _) => decimal.TryParse(s.PrecoUnitario, AppDefaults.InputCultureInfo, out decimal valor) ? valor : 0M))
        .ForMember(d => d.QtdeItem, opt => opt.MapFrom(s => s.QtdeItem))
        .ForMember(d => d.TributIcms, opt => opt.MapFrom(s => s.LcfCsIcms.CstSaidaIcms))
        .ForMember(d => d.ValorAproxImpostos, opt => opt.Ignore())
        .ForMember(dest => dest.ValorFrete, opt => opt.MapFrom(s => s.ValorFrete ?? 0))
        .ForMember(dest => dest.ValorSeguro, opt => opt.MapFrom(s => s.ValorSeguro ?? 0));
    }

    private void LnfNotaFiscalItemEntradaImpostosViewMap()
    {
        // The retained base, withholding rate and retained amount each fall back to zero when
        // null. For example, a null AliquotaRetencao gives a TaxaImposto of 0. The tax name comes
        // from the linked tax's description.
        CreateMap<LnfNotaFiscalItemEntradaImpostosView, AddLojaNotaFiscalImpostoCommand>()
        .ForMember(d => d.BaseImposto, opt => opt.MapFrom(s => s.BaseImpRetido.GetValueOrDefault()))
        .ForMember(d => d.NomeImpostoSefaz, opt => opt.MapFrom(s => s.LcfImposto.DescImposto))
        .ForMember(d => d.TaxaImposto, opt => opt.MapFrom(s => s.AliquotaRetencao.GetValueOrDefault()))
        .ForMember(d => d.ValorImposto, opt => opt.MapFrom(s => s.ValorRetido.GetValueOrDefault()));
    }
}
