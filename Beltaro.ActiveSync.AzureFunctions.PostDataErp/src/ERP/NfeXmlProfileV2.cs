/*
 * Builds AutoMapper maps that turn an inbound invoice view into the V2 NF-e XML repository input.
 * The header map reuses the base-type map, normalizes payment fields and converts the supplier SKU
 * list through the item map below.
 */
using System;
using System.Collections.Generic;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.RepositorioNfeXml;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP;

public class NfeXmlProfileV2 : AutoMapper.Profile {
    public NfeXmlProfileV2() {
        CreateMap<LnfNotaFiscalEntradaView, AddRepositorioNfeXmlInputDataV2>()
            .IncludeBase<LnfNotaFiscalEntradaView, AddRepositorioNfeXmlInputData>()
            // No source in the invoice view; not filled by this map.
            .ForMember(dest => dest.TipoConteudo, opt => opt.Ignore())
            .ForMember(dest => dest.EntradasCmd, opt => opt.Ignore())
            .ForMember(dest => dest.CondicaoPgto, opt => opt.MapFrom(src => src.CondicaoPagamento.CodigoCondPagto.TrimEnd()))
            .ForMember(dest => dest.InfoPgto, opt => opt.MapFrom(src => src.LxFormaPagamentoNfe.PadLeft(2,'0')))
            .ForMember(dest => dest.RepositorioNfeXmlFatores, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<List<PrdSkuFornecedorNfView>, List<RepositorioNfeXmlFatoresCommand>>(src.PrdSkuFornecedorNf)));

        CreateMap<PrdSkuFornecedorNfView, RepositorioNfeXmlFatoresCommand>()
            .ForMember(d => d.CodigoBarra, opt => opt.MapFrom(s => s.CodigoBarra))
            .ForMember(d => d.CodigoItemFornecedor, opt => opt.MapFrom(s => s.RefFornecedor))
            .ForMember(d => d.FatorConversaoUnidadeTributaria, opt => opt.MapFrom(s => s.FatorConversaoFornecedor))
            .ForMember(d => d.FatorConversaoUnidadeTributaria, opt => opt.MapFrom(s => s.IndicaConversaoUnidade == true ? (object) s.FatorConversaoFornecedor : null))
            .ForMember(d => d.Unidade, opt => opt.MapFrom(s => s.IndicaConversaoUnidade == true ? (object) s.SimboloUnidade : null));
    }
}
