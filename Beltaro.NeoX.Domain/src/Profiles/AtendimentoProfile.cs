/*
 * Registers AutoMapper maps between view models and entity types for a service record: its items,
 * taxes, payments, fiscal documents, the customer, the cash register, and reference tables such as
 * stores, products and card acquirers. Each CreateMap pairs a view with an entity, and ReverseMap
 * adds the opposite direction, so every ForMember placed after ReverseMap shapes only the
 * entity-to-view result. Most maps copy same-named members by convention. A few read navigation
 * properties or wrap stored integer codes in LxEnum. The tax and fiscal-document maps read lists
 * that the caller must put into the mapping context's Items before calling Map.
 */
using System.Collections.Generic;
using System.Linq;

using AutoMapper;

using Beltaro.NeoX.Domain.Abstraction.Enumerators;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Models.Atendimento;
using Beltaro.NeoX.Domain.Abstraction.Models.CashBack;
using Beltaro.NeoX.Domain.Abstraction.Models.Integracao;
using Beltaro.NeoX.Domain.Abstraction.Models.Looks;
using Beltaro.NeoX.Domain.Abstraction.Models.Vinculacao;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Domain.Profiles
{
    /// <summary>
    /// AutoMapper profile that holds all of its configuration in the constructor, so building the
    /// profile registers every map at once.
    /// </summary>
    public class AtendimentoProfile : Profile
    {
        public AtendimentoProfile()
        {
            // In the entity-to-view direction, integer codes become LxEnum wrappers. Desconto
            // takes the subtotal discount. ValorCancelado is the merchandise/service value only
            // when the record is cancelled: a cancelled record worth 150 maps to 150, and an
            // active one maps to 0.
            CreateMap<LjvAtendimentoView, LjvAtendimento>()
                    .ReverseMap()
                    .ForMember(target => target.LxTipoAtendimento, mp => mp.MapFrom(mp => new LxEnum<TipoAtendimento>(mp.LxTipoAtendimento)))
                    .ForMember(target => target.LxStatusAtendimento, mp => mp.MapFrom(mp => new LxEnum<StatusAtendimento>(mp.LxStatusAtendimento)))
                    .ForMember(target => target.LxTipoFiscal, mp => mp.MapFrom(mp => new LxEnum<TipoFiscal>(mp.LxTipoFiscal)))
                    .ForMember(target => target.Desconto, mp => mp.MapFrom(mp => mp.ValorDescontoSubtotal))
                    .ForMember(target => target.ValorCancelado, mp => mp.MapFrom(mp => mp.AtendimentoCancelado ? mp.ValorMercadoriaServico : 0))
            ;


            // The IBGE municipality code is read through the GeoCep to GeoMunicipio navigation
            // chain, so that chain must be loaded for the code to be filled. The plural entity
            // collections feed the singular-named view collections through the address, phone and
            // electronic-address maps declared just below.
            CreateMap<CrmPfjView, CrmPfj>()
                    .ReverseMap()
                    .ForMember(target => target.CodMunicipioIbge, source => source.MapFrom(mp => mp.GeoCep.GeoMunicipio.CodMunicipioIbge))
                    .ForMember(target => target.LxSexo, mp => mp.MapFrom(mp => new LxEnum<TipoSexo>(mp.LxSexo)))
                    .ForMember(target => target.LxTipoTelefone, mp => mp.MapFrom(mp => new LxEnum<TipoTelefone>(mp.LxTipoTelefone)))
                    .ForMember(target => target.LxTipoEndereco, mp => mp.MapFrom(mp => new LxEnum<TipoEndereco>(mp.LxTipoEndereco)))
                    .ForMember(target => target.CrmPfjEndereco, source => source.MapFrom(mp => mp.CrmPfjEnderecos))
                    .ForMember(target => target.CrmPfjTelefone, source => source.MapFrom(mp => mp.CrmPfjTelefones))
                    .ForMember(target => target.CrmPfjEndEletronico, source => source.MapFrom(mp => mp.CrmPfjEndEletronicos))
            ;

            // Element maps used by the CrmPfj collection members above; without them AutoMapper
            // could not convert the collection items.
            CreateMap<CrmPfjEnderecoView, CrmPfjEndereco>()
            .ReverseMap();

            CreateMap<CrmPfjTelefoneView, CrmPfjTelefone>()
            .ReverseMap();

            CreateMap<CrmPfjEndEletronicoView, CrmPfjEndEletronico>()
            .ReverseMap();

            // The terminal, period manager and cashier operator navigations are mapped explicitly
            // onto view members of the same names, using the terminal and seller maps registered
            // further down.
            CreateMap<LjvCaixaCtrlView, LjvCaixaCtrl>()
                    .ReverseMap()
                    .ForMember(target => target.LjvTerminal, source => source.MapFrom(mp => mp.LjvTerminal))
                    .ForMember(target => target.LjvVendedorGerentePeriodo, source => source.MapFrom(mp => mp.LjvVendedorGerentePeriodo))
                    .ForMember(target => target.LjvVendedorOperadorCaixa, source => source.MapFrom(mp => mp.LjvVendedorOperadorCaixa))
            ;

            // Average cost comes from the StkCusto navigation, and the item type code is wrapped
            // in LxEnum. The exchange/sale origin view is filled from the
            // VwLdcLojaVendaTrocaOrigem navigation through the map declared next.
            CreateMap<LjvAtendimentoItemView, LjvAtendimentoItem>()
                    .ReverseMap()
                    .ForMember(target => target.CustoMedio, source => source.MapFrom(mp => mp.StkCusto.CustoMedio))
                    .ForMember(target => target.LxTipoItem, mp => mp.MapFrom(mp => new LxEnum<TipoItem>(mp.LxTipoItem)))
                    .ForMember(target => target.PrdSkuProduto, source => source.MapFrom(mp => mp.PrdSkuProduto))
                    .ForMember(target => target.CustoMedio, source => source.MapFrom(mp => mp.StkCusto.CustoMedio))

                    .ForMember(target => target.ChaveFulfillment, source => source.MapFrom(mp => mp.ChaveFulfillment))
                    .ForMember(target => target.ValorFreteFulfillment, source => source.MapFrom(mp => mp.ValorFreteFulfillment))
                    .ForMember(target => target.LojaVendaTrocaOrigem, source => source.MapFrom(mp => mp.VwLdcLojaVendaTrocaOrigem))
            ;

            // Unlike the others, this map is declared entity-to-view; with ReverseMap both
            // directions exist.
            CreateMap<VwLdcLojaVendaTrocaOrigem, LojaVendaTrocaOrigemView>()
                .ReverseMap()
            ;

            // The entity-to-view direction enriches each tax row with data that is not on the
            // entity and comes from the caller's context items.
            CreateMap<LjvAtendimentoImpostoView, LjvAtendimentoImposto>()
                    .ReverseMap()
                    .ForMember(target => target.LnfNotaFiscalImposto, source => source.MapFrom((src, dest, destMember, context) =>
                    {
                        // The caller supplies this list under this exact key; if the value is
                        // absent as that list type, the cast yields null and the fallback below
                        // applies.
                        var nf = context.Items["LjvAtendimentoItemNotaFiscalImposto"] as List<LjvAtendimentoItemNotaFiscalImposto>;
                        if (nf != null)
                        {
                            // A note-fiscal tax row matches when the tax record, service record,
                            // item, SKU and tax id all agree with this row and its item; only the
                            // first match is projected. When nothing matches, FirstOrDefault
                            // leaves the member null.
                            return nf.Where(qr => qr.IdAtendimentoImposto == src.IdAtendimentoImposto
                                                         && qr.IdAtendimento == src.LjvAtendimentoItem.IdAtendimento
                                                         && qr.IdAtendimentoItem == src.LjvAtendimentoItem.IdAtendimentoItem
                                                         && qr.IdSku.Value == src.LjvAtendimentoItem.IdSku.Value
                                                         && qr.IdImposto == src.LcfImposto.IdImposto)
                                             .Select(sl => new LnfNotaFiscalImpostoView()
                                             {
                                                 Aliquota = sl.Aliquota,
                                                 DescImposto = sl.DescImposto,
                                                 IdImposto = sl.IdImposto,
                                                 NfNumero = sl.NfNumero,
                                                 NfSerie = sl.NfSerie,
                                                 ValorImposto = sl.ValorImposto,
                                             }).FirstOrDefault();
                        }
                        // With no list in the context, the view gets an empty tax object rather
                        // than null.
                        return new LnfNotaFiscalImpostoView();
                    }))
                    .ForMember(target => target.GiftCard, source => source.MapFrom((src, dest, destMember, context) =>
                    {
                        // Takes the whole service record from the context and collects every
                        // gift-voucher item in it, not just this tax row's item, so each tax row
                        // carries the same gift-card list. Each value is multiplied by the integer
                        // value of IndicadorOperacao.CR, and the list ends with "@" as the
                        // acronym.
                        List<LjvGiftCardView> retorno = (context.Items["LjvAtendimento"] as LjvAtendimento)
                                                        .LjvAtendimentoItems
                                                        .Where(qr => qr.LxTipoItem == (int)TipoItem.VALE_PRESENTE)
                                                        .Select(sl2 => new LjvGiftCardView()
                                                        {
                                                            CodigoBarra = sl2.CodigoBarra,
                                                            LxTipoItem = new LxEnum<TipoItem>(sl2.LxTipoItem),
                                                            ValorItem = sl2.ValorItem * (int)IndicadorOperacao.CR,
                                                            SiglaGiftCard = "@",
                                                        })
                                                        .ToList();

                        if (retorno != null)
                        {
                            return retorno;
                        }

                        return new List<LjvGiftCardView>();
                    }))
            ;

            // Payments map by convention; the change map below describes a payment alteration as
            // old versus new values.
            CreateMap<LjvAtendimentoPgtoView, LjvAtendimentoPgto>()
            .ReverseMap();

            // "Old" values (type acronym, card administrator, amount, title number, installments,
            // TEF NSU, parcel) are read through IdAtendimentoPgtoNavigation, the original payment.
            // The matching "Novo" values come from the change record itself or its own
            // navigations. Parcela has only the original value.
            CreateMap<LjvAtendimentoPgtoAlteracaoView, LjvAtendimentoPgtoAlteracao>()
            .ReverseMap()
                    .ForMember(target => target.TipoPgto, source => source.MapFrom(mp => mp.LxIdTipoPgtoNavigation.SiglaDePara))
                    .ForMember(target => target.TipoPgtoNovo, source => source.MapFrom(mp => mp.LxIdTipoPgtoNovoNavigation.SiglaDePara))
                    .ForMember(target => target.CodigoAdministradora, source => source.MapFrom(mp => mp.IdAtendimentoPgtoNavigation.LjvAdmCartao.CodAdmCartao))
                    .ForMember(target => target.CodigoAdministradoraNovo, source => source.MapFrom(mp => mp.IdAdmCartaoNavigation.CodAdmCartao))
                    .ForMember(target => target.Valor, source => source.MapFrom(mp => mp.IdAtendimentoPgtoNavigation.Valor))
                    .ForMember(target => target.ValorNovo, source => source.MapFrom(mp => mp.Valor))
                    .ForMember(target => target.NumeroTitulo, source => source.MapFrom(mp => mp.IdAtendimentoPgtoNavigation.NumeroTitulo))
                    .ForMember(target => target.NumeroTituloNovo, source => source.MapFrom(mp => mp.NumeroTitulo))
                    .ForMember(target => target.ParcelasCartao, source => source.MapFrom(mp => mp.IdAtendimentoPgtoNavigation.ParcelasCartao))
                    .ForMember(target => target.ParcelasCartaoNovo, source => source.MapFrom(mp => mp.ParcelasCartao))
                    .ForMember(target => target.NsuTef, source => source.MapFrom(mp => mp.IdAtendimentoPgtoNavigation.NsuTef))
                    .ForMember(target => target.NsuTefNovo, source => source.MapFrom(mp => mp.NsuTef))
                    .ForMember(target => target.Parcela, source => source.MapFrom(mp => mp.IdAtendimentoPgtoNavigation.Parcela))
            ;

            // Status and freight mode codes become LxEnum wrappers. The entry and exit invoices
            // are both looked up by the same ExIdNotaFiscal, so the view may have both filled when
            // the two context lists share that id.
            CreateMap<LjvAtendimentoDocFiscalView, LjvAtendimentoDocFiscal>()
            .ReverseMap()
                   .ForMember(target => target.LxStatusNf, mp => mp.MapFrom(mp => new LxEnum<StatusNf>(mp.LxStatusNf)))
                   .ForMember(target => target.LxModalidadeFrete, mp => mp.MapFrom(mp => new LxEnum<FretePagoAPagar>(mp.LxModalidadeFrete)))
                   .ForMember(target => target.LnfNotaFiscalEntrada, source => source.MapFrom((src, dest, destMember, context) =>
                                                                     {
                                                                         // The caller provides entry invoices under this key;
                                                                         // without them the member stays null.
                                                                         var nf = context.Items["LnfNotaFiscalEntradas"] as List<LnfNotaFiscalEntrada>;
                                                                         if (nf == null) { return null!; }

                                                                         // A missing ExIdNotaFiscal becomes 0 through
                                                                         // GetValueOrDefault, so it matches only an invoice
                                                                         // whose id is 0.
                                                                         var notaFiscalEntrada = nf.Where(qr => qr.IdNotaFiscalEntrada == src.ExIdNotaFiscal.GetValueOrDefault());
                                                                         if (notaFiscalEntrada == null) { return null!; }

                                                                         // Returns the first invoice with that id, or null
                                                                         // when none matches.
                                                                         return notaFiscalEntrada.FirstOrDefault();
                                                                     })
                   )
                   .ForMember(target => target.LnfNotaFiscalSaida, source => source.MapFrom((src, dest, destMember, context) =>
                                                                     {
                                                                         // Same lookup as the entry invoice, reading exit
                                                                         // invoices under their own key.
                                                                         var nf = context.Items["LnfNotaFiscalSaidas"] as List<LnfNotaFiscalSaida>;
                                                                         if (nf == null) { return null!; }

                                                                         var notaFiscalSaida = nf.Where(qr => qr.IdNotaFiscalSaida == src.ExIdNotaFiscal.GetValueOrDefault());
                                                                         if (notaFiscalSaida == null) { return null!; }

                                                                         // Returns the first exit invoice with the matching
                                                                         // id, or null.
                                                                         return notaFiscalSaida.FirstOrDefault();
                                                                     })
                   )
            ;


            #region novos das quais Filial-Loja está dependendo

            // Store and branch maps rely solely on member-name conventions in both directions.
            CreateMap<LjvLojaView, LjvLoja>()
            .ReverseMap();

            CreateMap<TbcFilialView, TbcFilial>()
            .ReverseMap();

            #endregion

            // The remaining maps are plain two-way convention maps for reference data, such as
            // sale operations, price tables, cancellation reasons, SKUs, taxes, payment types and
            // sellers. Several serve as element or navigation maps for the custom members above.
            CreateMap<LjvOperacaoVendaView, LjvOperacaoVenda>()
            .ReverseMap();

            CreateMap<PrdTabelaPrecoView, PrdTabelaPreco>()
            .ReverseMap();

            CreateMap<LjvMotivoCancelamentoView, LjvMotivoCancelamento>()
            .ReverseMap();

            CreateMap<LjvEcfOperacaoView, LjvEcfOperacao>()
            .ReverseMap();

            CreateMap<TbcIntermediadorTransacaoView, TbcIntermediadorTransacao>()
            .ReverseMap();

            // Used by the item map's PrdSkuProduto member.
            CreateMap<PrdSkuProdutoView, PrdSkuProduto>()
            .ReverseMap();

            // Used by the cash-control map's LjvTerminal member; the seller map below serves its
            // manager and operator members.
            CreateMap<LjvTerminalView, LjvTerminal>()
            .ReverseMap();

            CreateMap<LjvVendedorView, LjvVendedor>()
            .ReverseMap();

            CreateMap<LjvEcfView, LjvEcf>()
            .ReverseMap();

            CreateMap<PrdSkuCodigoBarraView, PrdSkuCodigoBarra>()
            .ReverseMap();

            CreateMap<PrdArtigoView, PrdArtigo>()
            .ReverseMap();

            // Tax and tax-CST maps back the tax row's nested LcfImposto data.
            CreateMap<LcfImpostoView, LcfImposto>()
            .ReverseMap();

            CreateMap<LcfImpostoCstView, LcfImpostoCst>()
            .ReverseMap();

            CreateMap<LjvTipoPgtoView, LjvTipoPgto>()
            .ReverseMap();

            CreateMap<LjvAdmCartaoView, LjvAdmCartao>()
            .ReverseMap();

            CreateMap<LjvCondicaoPagamentoView, LjvCondicaoPagamento>()
            .ReverseMap();

            CreateMap<TcsMoedaIndicadorView, TcsMoedaIndicador>()
            .ReverseMap();

            CreateMap<LjvAtendimentoVendedorView, LjvAtendimentoVendedor>()
            .ReverseMap();

            CreateMap<LjvAtendimentoFidelidadeView, LjvAtendimentoFidelidade>()
            .ReverseMap();

            CreateMap<LjvFidelidadeProgramaView, LjvFidelidadePrograma>()
            .ReverseMap();

            CreateMap<LjvAtendimentoItemVendedorView, LjvAtendimentoItemVendedor>()
            .ReverseMap();

            // Card acquirer map, also convention-only in both directions.
            CreateMap<FinCredenciadoraCartaoView, FinCredenciadoraCartao>()
            .ReverseMap();
        }
    }
}
