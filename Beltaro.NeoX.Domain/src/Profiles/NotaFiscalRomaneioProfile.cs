/*
 * Registers two-way AutoMapper maps between the entity classes and their view models. It covers
 * manifest-to-invoice links, incoming and outgoing invoices with their items, taxes,
 * apportionments and XML, and the fiscal and registry lookup tables. Each CreateMap<View,
 * Entity>().ReverseMap() gives a convention-only View-to-Entity map, and every ForMember or
 * AfterMap chained after ReverseMap shapes only the Entity-to-View direction. In that direction,
 * integer code columns are wrapped in LxEnum<T>, and values reached through navigations or
 * collections are flattened into scalar view fields.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Enumerators;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;
using Beltaro.NeoX.Entity;
using System.Linq;

namespace Beltaro.NeoX.Domain.Profiles
{
    /// <summary>
    /// AutoMapper reads the maps from the constructor when this profile is added to a mapper
    /// configuration, so a new pair must be registered there to be mappable.
    /// </summary>
    public class NotaFiscalRomaneioProfile : Profile
    {

        /// <summary>
        /// A manifest link points at either an incoming or an outgoing invoice. The incoming side
        /// wins whenever it is loaded. If neither navigation is loaded, the id and key end up null,
        /// but the type still reads NotaFiscalSaida.
        /// </summary>
        private static void AfterMapNF(StkRomaneioNf src, StkRomaneioNfView dest)
        {
            // Runs after member mapping, so these three assignments replace whatever convention
            // mapping put in IdNotaFiscal and NfDanfeChave. The type is stored as the enum member
            // name produced by ToString(), not as its numeric code.
            dest.IdNotaFiscal = src.LnfNotaFiscalEntrada != null ? src.LnfNotaFiscalEntrada?.IdNotaFiscalEntrada : src.LnfNotaFiscalSaida?.IdNotaFiscalSaida;
            dest.TipoNotaFiscal = src.LnfNotaFiscalEntrada != null ? TipoNotaFiscal.NotaFiscalEntrada.ToString() : TipoNotaFiscal.NotaFiscalSaida.ToString();
            dest.NfDanfeChave = src.LnfNotaFiscalEntrada != null ? src.LnfNotaFiscalEntrada?.NfDanfeChave : src.LnfNotaFiscalSaida?.NfDanfeChave;
        }

        public NotaFiscalRomaneioProfile()
        {
            // The status is read through the StkRomaneio navigation, so the manifest header must
            // be loaded on the source for LxStatusRomaneio to carry a value. AfterMapNF is
            // attached to this entity-to-view direction only.
            CreateMap<StkRomaneioNfView, StkRomaneioNf>()
                .ReverseMap()
                .ForMember(target => target.IdBeltaro, source => source.MapFrom(mp => mp.IdBeltaro))
                .ForMember(target => target.LxTipoEmissao, source => source.MapFrom(mp => new LxEnum<Abstraction.Enumerators.TipoEmissao>(mp.LxTipoEmissao)))
                .ForMember(target => target.LxStatusRomaneio, source => source.MapFrom(mp => new LxEnum<Abstraction.Enumerators.StatusRomaneio>(mp.StkRomaneio.LxStatusRomaneio)))
                .ForMember(target => target.IdStkRomaneio, source => source.MapFrom(mp => mp.IdStkRomaneio))
                .AfterMap(AfterMapNF);

            CreateMap<LnfNotaFiscalEntradaView, LnfNotaFiscalEntrada>()
           .ReverseMap()
           .ForMember(target => target.LxTipoNotaFiscal, source => source.MapFrom(mp => new LxEnum<TipoNotaFiscal>(1)))
           .ForMember(target => target.LxFinalidadeEmissaoNf, source => source.MapFrom(mp => new LxEnum<Abstraction.Enumerators.FinalidadeEmissaoNf>(mp.LxFinalidadeEmissaoNf)))
           .ForMember(target => target.LxStatusNfe, source => source.MapFrom(mp => new LxEnum<Abstraction.Enumerators.StatusNfe>(mp.LxStatusNfe)))
           .ForMember(target => target.LxModalidadeFrete, source => source.MapFrom(mp => new LxEnum<Abstraction.Enumerators.ModalidadeFrete>(mp.LxModalidadeFrete)))
           .ForMember(target => target.LxIndicadorPresenca, source => source.MapFrom(mp => new LxEnum<Abstraction.Enumerators.IndicadorPresenca>(mp.LxIndicadorPresenca)))
           .ForMember(target => target.NumeroRomaneio, source => source.MapFrom(mp => mp.StkRomaneioNfs.FirstOrDefault().StkRomaneio.NumeroRomaneio))
           .ForMember(target => target.CondicaoPagamento, source => source.MapFrom((src, dest, i, context) => context.Mapper.Map<LnfCondicaoPagamento, LnfCondicaoPagamentoView>(src.LnfCondicaoPagamento)))
           .ForMember(target => target.LxFormaPagamentoNfe, source => source.MapFrom(mp => mp.LnfNotaFiscalPagamentos.FirstOrDefault().LxFormaPagamentoNfe));

            // Plain convention maps: only members with matching names are copied, in both
            // directions.
            CreateMap<LnfCondicaoPagamento, LnfCondicaoPagamentoView>().ReverseMap();
            CreateMap<LcfCodEspecificadorSt, LcfCodEspecificadorStView>().ReverseMap();
            // The barcode is the first barcode of the first SKU linked to the item's fiscal item,
            // so an item with several SKUs or barcodes shows just one.
            CreateMap<LnfNotaFiscalItemEntradaView, LnfNotaFiscalItemEntrada>()
                .ReverseMap()
             .ForMember(target => target.CodigoBarra, source => source.MapFrom(mp => mp.PrdExItemFiscal.PrdItemFiscalSkus.FirstOrDefault().PrdSkuProdutoOrigem.PrdSkuCodigoBarras.FirstOrDefault().CodigoBarra))
            .AfterMap(static (src, dest) =>
            {
                // The view is built by hand, field by field, so a new field on the referenced-item
                // view must be added here too. When the source view is null, the destination
                // property is left as it was.
                if (src.VwLdcLojaNotaFiscalReferenciadaItem != null)
                {
                    dest.LojaNotaFiscalReferenciadaItem = new LojaNotaFiscalReferenciadaItemView
                    {
                        IdNotaFiscalItemEntrada = src.VwLdcLojaNotaFiscalReferenciadaItem.IdNotaFiscalItemEntrada,
                        CodigoFilial = src.VwLdcLojaNotaFiscalReferenciadaItem.CodigoFilial,
                        CodItemFiscal = src.VwLdcLojaNotaFiscalReferenciadaItem.CodItemFiscal,
                        ChaveNfeRef = src.VwLdcLojaNotaFiscalReferenciadaItem.ChaveNfeRef,
                        ChaveacessoRef = src.VwLdcLojaNotaFiscalReferenciadaItem.ChaveacessoRef,
                        IdAtedimentoDevolucao = src.VwLdcLojaNotaFiscalReferenciadaItem.IdAtedimentoDevolucao,
                        ItemImpressao = src.VwLdcLojaNotaFiscalReferenciadaItem.ItemImpressao,
                        NfNumero = src.VwLdcLojaNotaFiscalReferenciadaItem.NfNumero,
                        SerieNf = src.VwLdcLojaNotaFiscalReferenciadaItem.SerieNf,
                        TipoOrigem = src.VwLdcLojaNotaFiscalReferenciadaItem.TipoOrigem
                    };
                }
            });

            CreateMap<LnfNotaFiscalItemEntradaImpostosView, LnfNotaFiscalItemEntradaImposto>()
            .ReverseMap();

            // Unlike the incoming map, no payment condition or form of payment is filled for
            // outgoing invoices.
            CreateMap<LnfNotaFiscalSaidaView, LnfNotaFiscalSaida>()
           .ReverseMap()
           .ForMember(target => target.LxTipoNotaFiscal, source => source.MapFrom(mp => new LxEnum<TipoNotaFiscal>(2)))
           .ForMember(target => target.LxFinalidadeEmissaoNf, source => source.MapFrom(mp => new LxEnum<Abstraction.Enumerators.FinalidadeEmissaoNf>(mp.LxFinalidadeEmissaoNf)))
           .ForMember(target => target.LxStatusNfe, source => source.MapFrom(mp => new LxEnum<Abstraction.Enumerators.StatusNfe>(mp.LxStatusNfe)))
           .ForMember(target => target.LxModalidadeFrete, source => source.MapFrom(mp => new LxEnum<Abstraction.Enumerators.ModalidadeFrete>(mp.LxModalidadeFrete)))
           .ForMember(target => target.LxIndicadorPresenca, source => source.MapFrom(mp => new LxEnum<Abstraction.Enumerators.IndicadorPresenca>(mp.LxIndicadorPresenca)))
           .ForMember(target => target.NumeroRomaneio, source => source.MapFrom(mp => mp.StkRomaneioNfs.FirstOrDefault().StkRomaneio.NumeroRomaneio));

            CreateMap<LnfNotaFiscalItemSaidaView, LnfNotaFiscalItemSaida>()
            .ReverseMap()
             .ForMember(target => target.CodigoBarra, source => source.MapFrom(mp => mp.PrdExItemFiscal.PrdItemFiscalSkus.FirstOrDefault().PrdSkuProdutoOrigem.PrdSkuCodigoBarras.FirstOrDefault().CodigoBarra));

            CreateMap<LnfNotaFiscalItemSaidaImpostosView, LnfNotaFiscalItemSaidaImposto>()
            .ReverseMap();

            CreateMap<LcfImpostoRegraView, LcfImpostoRegra>()
           .ReverseMap();

            // The address type and street type codes become LxEnum values for the view; the
            // reverse direction copies by name only.
            CreateMap<TbcPfjEnderecoView, TbcPfjEndereco>()
                .ReverseMap()
                .ForMember(target => target.LxTipoEndereco, source => source.MapFrom(mp => new LxEnum<Abstraction.Enumerators.TipoEndereco>(mp.LxTipoEndereco)))
                .ForMember(target => target.LxTipoLogradouro, source => source.MapFrom(mp => new LxEnum<Abstraction.Enumerators.TipoLogradouro>(mp.LxTipoLogradouro)));

            CreateMap<TbcPfjView, TbcPfj>()
           .ReverseMap();

            CreateMap<TbcTransportadoraView, TbcTransportadora>()
                .ReverseMap();

            // Only that exact declaration text, with double quotes and an upper-case UTF-8, is
            // stripped. A declaration written with single quotes or other casing stays in
            // XmlGerado. Example: "<?xml version=\"1.0\" encoding=\"UTF-8\"?><nfeProc>…" becomes
            // "<nfeProc>…".
            CreateMap<LnfNotaFiscalXmlView, LnfNotaFiscalXml>()
                .ReverseMap()
                .ForMember(target => target.XmlGerado, source => source.MapFrom(mp => mp.XmlDistribuicao.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "")));

            // The type names differ, but AutoMapper still pairs members by name, so only
            // same-named properties are copied between them.
            CreateMap<LcfCfopView, LcfCodigoFiscalOperacao>()
                .ReverseMap();

            CreateMap<TbcUnidadeMedidaView, TbcUnidadeMedida>()
                .ReverseMap();

            CreateMap<LcfClassifFiscalView, LcfClassificacaoFiscal>()
              .ReverseMap();

            CreateMap<LcfFinalidadeView, LcfFinalidade>()
               .ReverseMap();

            // LxIncidencia is the only custom member here, wrapped in LxEnum for the view.
            CreateMap<LcfImpostoView, LcfImposto>()
              .ReverseMap()
              .ForMember(target => target.LxIncidencia, source => source.MapFrom(mp => new LxEnum<Abstraction.Enumerators.Incidencia>(mp.LxIncidencia)));

            // Item apportionment and transaction intermediary records map by convention in both
            // directions.
            CreateMap<LnfNotaFiscalItemRateioView, LnfNotaFiscalItemRateio>()
                .ReverseMap();

            CreateMap<TbcIntermediadorTransacaoView, TbcIntermediadorTransacao>()
                .ReverseMap();
        }
    }
}
