/*
 * Registers the AutoMapper maps for outgoing invoices and the records linked to them, such as
 * parties, addresses, carriers, tax rules, CFOPs and municipalities. Most entries pair a view type
 * with an entity, and ReverseMap adds the entity-to-view direction. Each ForMember placed after
 * ReverseMap configures only that reverse, entity-to-view map. Besides these pairs, an add-invoice
 * command is turned into a TEnviNFe by parsing its XML text.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Enumerators;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Domain.Utils;
using Beltaro.NeoX.Entity;
using System.Linq;

namespace Beltaro.NeoX.Domain.Profiles
{
    public class NotaFiscalSaidaProfile : Profile
    {
        public NotaFiscalSaidaProfile()
        {
            // ConvertUsing replaces member-by-member mapping, so the result comes only from
            // deserializing c.Xml and no other command property reaches it.
            this.CreateMap<AddNotaFiscalSaidaCommand, TEnviNFe>().ConvertUsing(c => UtilitarioXml.ConvertFromXML<TEnviNFe>(c.Xml));


            // In the entity-to-view map, LxTipoNotaFiscal is always built from the value 2,
            // whatever the entity holds. The other Lx fields wrap the entity's raw values in
            // LxEnum. NumeroRomaneio comes from the first linked romaneio, so with several links
            // the result depends on the collection's order.
            this.CreateMap<LnfNotaFiscalSaidaView, LnfNotaFiscalSaida>()
                .ReverseMap()
                .ForMember(target => target.LxTipoNotaFiscal, source => source.MapFrom(mp => new LxEnum<TipoNotaFiscal>(2)))
                .ForMember(target => target.LxFinalidadeEmissaoNf, source => source.MapFrom(mp => new LxEnum<FinalidadeEmissaoNf>(mp.LxFinalidadeEmissaoNf)))
                .ForMember(target => target.LxStatusNfe, source => source.MapFrom(mp => new LxEnum<StatusNfe>(mp.LxStatusNfe)))
                .ForMember(target => target.LxModalidadeFrete, source => source.MapFrom(mp => new LxEnum<ModalidadeFrete>(mp.LxModalidadeFrete)))
                .ForMember(target => target.LxIndicadorPresenca, source => source.MapFrom(mp => new LxEnum<IndicadorPresenca>(mp.LxIndicadorPresenca)))
                .ForMember(target => target.NumeroRomaneio, source => source.MapFrom(mp => mp.StkRomaneioNfs.FirstOrDefault().StkRomaneio.NumeroRomaneio));

            // CodigoBarra follows the first fiscal SKU, then its origin SKU product, then that
            // product's first barcode, so any other SKUs and barcodes are not used.
            this.CreateMap<LnfNotaFiscalItemSaidaView, LnfNotaFiscalItemSaida>()
                .ReverseMap()
                .ForMember(target => target.CodigoBarra, source => source.MapFrom(mp => mp.PrdExItemFiscal.PrdItemFiscalSkus.FirstOrDefault().PrdSkuProdutoOrigem.PrdSkuCodigoBarras.FirstOrDefault().CodigoBarra));


            this.CreateMap<LnfNotaFiscalItemSaidaImpostosView, LnfNotaFiscalItemSaidaImposto>()
                .ReverseMap();

            // Both address codes are wrapped in LxEnum in the entity-to-view direction, while all
            // other members map by name.
            this.CreateMap<TbcPfjEnderecoView, TbcPfjEndereco>()
                .ReverseMap()
                .ForMember(target => target.LxTipoEndereco, source => source.MapFrom(mp => new LxEnum<TipoEndereco>(mp.LxTipoEndereco)))
                .ForMember(target => target.LxTipoLogradouro, source => source.MapFrom(mp => new LxEnum<TipoLogradouro>(mp.LxTipoLogradouro)));


            this.CreateMap<TbcPfjView, TbcPfj>()
                .ReverseMap();

            this.CreateMap<TbcTransportadoraView, TbcTransportadora>()
                .ReverseMap();


            // XmlGerado is filled from XmlDistribuicao, not from a member with the same name.
            this.CreateMap<LnfNotaFiscalXmlView, LnfNotaFiscalXml>()
                .ReverseMap()
                .ForMember(target => target.XmlGerado, source => source.MapFrom(mp => mp.XmlDistribuicao));




            this.CreateMap<LcfCfopView, LcfCodigoFiscalOperacao>()
                .ReverseMap();


            this.CreateMap<TbcUnidadeMedidaView, TbcUnidadeMedida>()
                .ReverseMap();


            this.CreateMap<LcfClassifFiscalView, LcfClassificacaoFiscal>()
                .ReverseMap();



            this.CreateMap<LcfFinalidadeView, LcfFinalidade>()
                .ReverseMap();


            // LxIncidencia becomes an LxEnum<Incidencia> when mapping from the entity to the view.
            this.CreateMap<LcfImpostoView, LcfImposto>()
                .ReverseMap()
                .ForMember(target => target.LxIncidencia, source => source.MapFrom(mp => new LxEnum<Incidencia>(mp.LxIncidencia)));

            this.CreateMap<LnfNotaFiscalItemRateioView, LnfNotaFiscalItemRateio>()
                .ReverseMap();




            this.CreateMap<TbcIntermediadorTransacaoView, TbcIntermediadorTransacao>()
                .ReverseMap();

            this.CreateMap<TbcFornecedorView, TbcFornecedor>()
                .ReverseMap();


            this.CreateMap<GeoMunicipioView, GeoMunicipio>()
               .ReverseMap();

            this.CreateMap<LcfImpostoRegraView, LcfImpostoRegra>()
             .ReverseMap();

            this.CreateMap<LcfImpostoCstView, LcfImpostoCst>()
             .ReverseMap();
        }
    }
}
