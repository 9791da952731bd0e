/*
 * AutoMapper profile that registers two-way maps between the NeoX entity classes and their view
 * models for the fiscal invoice (nota fiscal) screens. It also registers a one-way conversion that
 * turns an add command's XML text into a TEnviNFe object. Most pairs rely only on AutoMapper's
 * name matching. The custom ForMember rules follow ReverseMap, so they apply only when mapping an
 * entity to its view.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Enumerators;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Domain.Utils;
using Beltaro.NeoX.Entity;
using System.Linq;

namespace Beltaro.NeoX.Domain.Profiles
{
    public class NotaFiscalEntradaProfile : Profile
    {
        public NotaFiscalEntradaProfile()
        {
            // ConvertUsing skips member-by-member mapping. The whole TEnviNFe comes from
            // deserializing the command's Xml string, and no other command member is read.
            CreateMap<AddNotaFiscalEntradaCommand, TEnviNFe>()
              .ConvertUsing(c => c.Xml.ConvertFromXML<TEnviNFe>());

            // Because these ForMember calls come after ReverseMap, they configure the
            // entity-to-view direction. Raw enum values are wrapped in LxEnum, and
            // LxTipoNotaFiscal is always built from the constant 1, whatever the source holds.
            // NumeroRomaneio and LxFormaPagamentoNfe take only the first related romaneio link or
            // payment row.
            CreateMap<LnfNotaFiscalEntradaView, LnfNotaFiscalEntrada>()
              .ReverseMap()
              .ForMember(target => target.LxTipoNotaFiscal, (source) => source.MapFrom(mp => new LxEnum<TipoNotaFiscal>(1)))
              .ForMember(target => target.LxFinalidadeEmissaoNf, (source) => source.MapFrom(mp => new LxEnum<FinalidadeEmissaoNf>(mp.LxFinalidadeEmissaoNf)))
              .ForMember(target => target.LxStatusNfe, (source) => source.MapFrom(mp => new LxEnum<StatusNfe>(mp.LxStatusNfe)))
              .ForMember(target => target.LxModalidadeFrete, (source) => source.MapFrom(mp => new LxEnum<ModalidadeFrete>(mp.LxModalidadeFrete)))
              .ForMember(target => target.LxIndicadorPresenca, (source) => source.MapFrom(mp => new LxEnum<IndicadorPresenca>(mp.LxIndicadorPresenca)))
              .ForMember(target => target.NumeroRomaneio, (source) => source.MapFrom(mp => mp.StkRomaneioNfs.FirstOrDefault().StkRomaneio.NumeroRomaneio))
              .ForMember(target => target.LxFormaPagamentoNfe, (source) => source.MapFrom(mp => mp.LnfNotaFiscalPagamentos.FirstOrDefault().LxFormaPagamentoNfe));

            // CodigoBarra walks a chain of first elements: the item fiscal's first SKU, then that
            // SKU's origin product, then its first barcode. Any other SKUs or barcodes are
            // ignored.
            CreateMap<LnfNotaFiscalItemEntradaView, LnfNotaFiscalItemEntrada>()
           .ReverseMap()
           .ForMember(target => target.CodigoBarra, springs => springs.MapFrom(mp => mp.PrdExItemFiscal.PrdItemFiscalSkus.FirstOrDefault().PrdSkuProdutoOrigem.PrdSkuCodigoBarras.FirstOrDefault().CodigoBarra))
           .ForMember(target => target.LojaNotaFiscalReferenciadaItem, (springs => springs.MapFrom(mp => mp.VwLdcLojaNotaFiscalReferenciadaItem)));

            CreateMap<LnfNotaFiscalItemEntradaImpostosView, LnfNotaFiscalItemEntradaImposto>()
                .ReverseMap();

            // The address type and street type values are wrapped into LxEnum only when mapping
            // the entity to the view.
            CreateMap<TbcPfjEnderecoView, TbcPfjEndereco>()
                .ReverseMap()
                .ForMember(target => target.LxTipoEndereco, (springs => springs.MapFrom(mp => new LxEnum<TipoEndereco>(mp.LxTipoEndereco))))
                .ForMember(target => target.LxTipoLogradouro, (springs => springs.MapFrom(mp => new LxEnum<TipoLogradouro>(mp.LxTipoLogradouro))));

            CreateMap<TbcPfjView, TbcPfj>()
                .ReverseMap();

            CreateMap<TbcTransportadoraView, TbcTransportadora>()
                .ReverseMap();

            // The view's XmlGerado is filled from the entity's XmlDistribuicao, because the member
            // names differ and would not be matched automatically.
            CreateMap<LnfNotaFiscalXmlView, LnfNotaFiscalXml>()
                .ReverseMap()
                .ForMember(target => target.XmlGerado, springs => springs.MapFrom(mp => mp.XmlDistribuicao));

            CreateMap<LcfCfopView, LcfCodigoFiscalOperacao>()
                .ReverseMap();

            CreateMap<TbcUnidadeMedidaView, TbcUnidadeMedida>()
                .ReverseMap();

            CreateMap<LcfClassifFiscalView, LcfClassificacaoFiscal>()
                .ReverseMap();

            CreateMap<LcfFinalidadeView, LcfFinalidade>()
                .ReverseMap();

            // LxIncidencia is wrapped into LxEnum<Incidencia> for the view. The view-to-entity
            // direction relies on default conversion.
            CreateMap<LcfImpostoView, LcfImposto>()
                .ReverseMap()
                .ForMember(target => target.LxIncidencia, source => source.MapFrom(mp => new LxEnum<Incidencia>(mp.LxIncidencia)));

            CreateMap<LnfNotaFiscalItemRateioView, LnfNotaFiscalItemRateio>()
                .ReverseMap();

            CreateMap<TbcIntermediadorTransacaoView, TbcIntermediadorTransacao>()
                .ReverseMap();

            CreateMap<TbcFornecedorView, TbcFornecedor>()
                .ReverseMap();

            CreateMap<GeoMunicipioView, GeoMunicipio>()
                .ReverseMap();

            // The remaining pairs use plain ReverseMap, so members must keep matching names on
            // both sides to be copied.
            CreateMap<LcfImpostoRegraView, LcfImpostoRegra>()
                  .ReverseMap();
            CreateMap<LcfImpostoCstView, LcfImpostoCst>()
                .ReverseMap();
        }
    }
}
