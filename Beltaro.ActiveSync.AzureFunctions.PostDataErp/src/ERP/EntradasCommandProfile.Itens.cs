/*
 * Configures an AutoMapper map that turns an inbound fiscal invoice item view into an ERP entry
 * item command, deriving unit price, charges and the ICMS tax situation from the item and its tax
 * rows. The item's tax rows are mapped through the context's mapper, so a map between the two tax
 * view types must be registered in the same configuration.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using System.Collections.Generic;
using System.Linq;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP;

public partial class EntradasCommandProfile : Profile
{
    private void LnfNotaFiscalItemEntradaViewMap()
    {
        // Unit price adds the per-unit discount back, so ValorMercadoria 90, ValorDescontoItem 10
        // and QtdeItem 2 give 45 + 5 = 50; a zero or negative quantity yields 0 instead of
        // dividing. ValorEncargos is whatever the total holds beyond merchandise plus discount,
        // and QtdeDevolvida is left untouched by this map.
        CreateMap<LnfNotaFiscalItemEntradaView, EntradasItemCommand>()
            .ForMember(d => d.CodigoFiscalOperacao, opt => opt.MapFrom(s => s.LcfCfop.CodCfop))
            .ForMember(d => d.CodigoItem, opt => opt.MapFrom(s => s.CodItemFiscal))
            .ForMember(d => d.DescontoItem, opt => opt.MapFrom(s => s.ValorDescontoItem))
            .ForMember(d => d.DescricaoItem, opt => opt.MapFrom(s => s.DescItemFiscal))
            .ForMember(d => d.Peso, opt => opt.MapFrom(s => s.PesoBruto))
            .ForMember(d => d.PrecoUnitario, opt => opt.MapFrom(s => s.QtdeItem > 0 ? (s.ValorMercadoria / s.QtdeItem) + (s.ValorDescontoItem / s.QtdeItem) : 0))
            .ForMember(d => d.QtdeDevolvida, opt => opt.Ignore())
            .ForMember(d => d.QtdeItem, opt => opt.MapFrom(s => s.QtdeItem))
            .ForMember(d => d.ValorEncargos, opt => opt.MapFrom(s => s.ValorTotalNota - (s.ValorDescontoItem + s.ValorMercadoria)))
            .ForMember(d => d.ItemNfe, opt => opt.MapFrom(s => s.ItemSequencia ?? 0))
            .ForMember(d => d.IdCestNcm, opt => opt.MapFrom(s => s.IdCest))
            .ForMember(d => d.CodCest, opt => opt.MapFrom(s => s.LcfCodEspecificadorSt.CodCest))
            .ForMember(d => d.DescCest, opt => opt.MapFrom(s => s.LcfCodEspecificadorSt.DescCest))
            .ForMember(d => d.TributIcms, opt => opt.MapFrom(s => GetTributIcms(s)))
            .ForMember(d => d.ValorFrete, opt => opt.MapFrom(s => s.ValorFrete))
            .ForMember(d => d.ValorSeguro, opt => opt.MapFrom(s => s.ValorSeguro))
            .ForMember(d => d.CodClassifFiscal, opt => opt.MapFrom(s => s.LcfClassifFiscal.CodClassifFiscal))
            .ForMember(d => d.Unidade, opt => opt.MapFrom(s => s.TbcUnidadeMedida.SimboloUnidade.TrimEnd()))
            .ForMember(d => d.EntradasImpostoCommands, opt => opt
                .MapFrom((src, dest, i, context) =>
                    context.Mapper.Map<List<LnfNotaFiscalItemEntradaImpostosView>, List<EntradasImpostoCommand>>(src.LnfNotaFiscalItemEntradaImpostos)));
    }

    private static string? GetTributIcms(LnfNotaFiscalItemEntradaView item)
    {
        // Picks the first tax row whose description is exactly "ICMS"; with no such row the result
        // is null.
        var itemImposto = item.LnfNotaFiscalItemEntradaImpostos.FirstOrDefault(i => i.LcfImposto.DescImposto == "ICMS");

        // The row's own tax situation code wins; when it is null the code from the row's tax rule
        // CST navigation is used, and any missing link along that chain yields null.
        return itemImposto?.CodSituacaoTributaria ?? itemImposto?.IdImpostoRegraNavigation?.IdImpostoCstNavigation?.CodSituacaoTributaria;
    }
}
