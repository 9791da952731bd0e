/*
 * Reshapes a store sale view before it is mapped to the ERP add-sale input, and all the changes it
 * makes are to the source object. The payment method turns gift vouchers, rounding donations,
 * showrooming items and freight into negative payment entries, appending them to the source's
 * payment list. It removes gift voucher, donation, showrooming and cancellation items from the
 * source's item list. The barcode method checks each item in the source's item list for a linked
 * SKU product and then for at least one barcode on it. If either check fails it throws a
 * ValidationException listing the offending items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AutoMapper;
using FluentValidation;
using NeoX = Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda
{
    public partial class LojaVendaCommandInputProfiler : Profile
    {
        /// <summary>
        /// Mutates src in place: it appends to src.LjvAtendimentoPgtos and removes entries from
        /// src.LjvAtendimentoItems.
        /// </summary>
        private void BeforeMapAjustaFormaPgto(Models.Models.NeoX.LjvAtendimentoView src, Models.Models.ERP.CommandInput.LojaVenda.AddLojaVendaCommandInput.InputData dest)
        {
            // Each generated payment's value is multiplied by this, so an item worth 50 becomes a
            // payment of -50.
            int modoAplicarValorNegativo = -1;

            // With neither payments nor items there is nothing to convert, so src is left
            // untouched.
            if (src.LjvAtendimentoPgtos.Count == 0 && src.LjvAtendimentoItems.Count == 0)
                return;

            // This copy is what the loop below iterates, which lets the loop remove items from
            // src.LjvAtendimentoItems without breaking the enumeration; Frete items are excluded
            // and stay in the source list.
            List<NeoX.LjvAtendimentoItemView> itensNaoFreteEVale = [.. src.LjvAtendimentoItems.Where(w => w.LxTipoItem.Codigo != Models.Models.NeoX.Enumerators.TipoItem.Frete)];
            // Sums only positive freight values; with no matching items the sum is 0, so no
            // freight payment is added at the end.
            decimal? totalFrete = src.LjvAtendimentoItems.Where(w => w.LxTipoItem.Codigo == Models.Models.NeoX.Enumerators.TipoItem.Frete && w.ValorFrete > 0).Sum(s => s.ValorFrete);
            // This is the same list object as src.LjvAtendimentoPgtos, so every Add below changes
            // the source.
            List<NeoX.LjvAtendimentoPgtoView> ljvAtendimentoPgtos = src.LjvAtendimentoPgtos;

            // Showrooming items sharing a fulfillment key are combined, e.g. two items with key K
            // and freight 8 and 12 give one entry K with 20.
            var freteFulfillments = src.LjvAtendimentoItems
                .Where(w => w.LxTipoItem.Codigo == Models.Models.NeoX.Enumerators.TipoItem.SHOWROOMING)
                .GroupBy(g => g.ChaveFulfillment)
                .Select(s => new
                {
                    ChaveFulfillment = s.Key,
                    ValorFreteFulfillment = s.Sum(soma => soma.ValorFreteFulfillment)
                })
                .ToList();

            // One "W" payment is added per fulfillment key, and unlike the later additions this
            // happens even when the sale is cancelled.
            foreach (var freteFulfillment in freteFulfillments)
            {
                // Parcela continues the numbering: with existing parcels 1 and 2 the new one is 3.
                // Vencimento copies the first payment's due date.
                ljvAtendimentoPgtos.Add(new Models.Models.NeoX.LjvAtendimentoPgtoView
                {
                    Parcela = ljvAtendimentoPgtos.Count > 0 ? ljvAtendimentoPgtos.Max(m => m.Parcela) + 1 : 1,
                    Valor = freteFulfillment.ValorFreteFulfillment * modoAplicarValorNegativo,
                    Vencimento = ljvAtendimentoPgtos.Count > 0 ? ljvAtendimentoPgtos[0].Vencimento : src.DataAtendimento,
                    NumeroTitulo = freteFulfillment.ChaveFulfillment,
                    ChequeCartao = freteFulfillment.ChaveFulfillment,
                    LjvTipoPgto = new NeoX.LjvTipoPgtoView
                    {
                        SiglaTipoPgto = "W",
                        DescTipoPgto = "FRETE SHOWROOMING",
                        SiglaDePara = "W",
                        LxIdTipoPgto = 0
                    },
                    TcsMoedaIndicador = new NeoX.TcsMoedaIndicadorView
                    {
                        SiglaMoedaIndicador = "R$",
                        NomeMoeda = "Real"
                    }
                });
            }


            // Any item type without a case here, including FreteFulfillment, is left in the item
            // list unchanged.
            foreach (NeoX.LjvAtendimentoItemView itemAtendimento in itensNaoFreteEVale)
            {
                switch (itemAtendimento.LxTipoItem.Codigo)
                {
                    case Models.Models.NeoX.Enumerators.TipoItem.VALE_PRESENTE:
                        // A cancelled sale gets no voucher payment, but the item is still removed
                        // below.
                        if (!src.AtendimentoCancelado)
                        {
                            // With an empty payment list, Parcela starts at 1 and Vencimento
                            // falls back to DataAtendimento.
                            ljvAtendimentoPgtos.Add(new Models.Models.NeoX.LjvAtendimentoPgtoView
                            {
                                Parcela = ljvAtendimentoPgtos.Count > 0 ? ljvAtendimentoPgtos.Max(m => m.Parcela) + 1 : 1,
                                Valor = itemAtendimento.ValorItem * modoAplicarValorNegativo,
                                Vencimento = ljvAtendimentoPgtos.Count > 0 ? ljvAtendimentoPgtos[0].Vencimento : src.DataAtendimento,
                                ChequeCartao = itemAtendimento.CodigoBarra,
                                LjvTipoPgto = new Models.Models.NeoX.LjvTipoPgtoView
                                {
                                    SiglaTipoPgto = "@",
                                    DescTipoPgto = "VALE_PRESENTE",
                                    SiglaDePara = "@",
                                    LxIdTipoPgto = 18
                                },
                                TcsMoedaIndicador = new NeoX.TcsMoedaIndicadorView
                                {
                                    SiglaMoedaIndicador = "R$",
                                    NomeMoeda = "Real"
                                }
                            });
                        }

                        // Removal happens after the switch decides on the payment, so the voucher
                        // leaves the item list whether or not a payment was created.
                        src.LjvAtendimentoItems.Remove(itemAtendimento);
                        break;

                    case Models.Models.NeoX.Enumerators.TipoItem.DOACAO_ARREDONDAR:
                        if (!src.AtendimentoCancelado)
                        {
                            // Unlike the voucher, the donation's barcode goes into NumeroTitulo
                            // rather than ChequeCartao.
                            ljvAtendimentoPgtos.Add(new Models.Models.NeoX.LjvAtendimentoPgtoView
                            {
                                Parcela = ljvAtendimentoPgtos.Count > 0 ? ljvAtendimentoPgtos.Max(m => m.Parcela) + 1 : 1,
                                Valor = itemAtendimento.ValorItem * modoAplicarValorNegativo,
                                Vencimento = ljvAtendimentoPgtos.Count > 0 ? ljvAtendimentoPgtos[0].Vencimento : src.DataAtendimento,
                                NumeroTitulo = itemAtendimento.CodigoBarra,
                                LjvTipoPgto = new Models.Models.NeoX.LjvTipoPgtoView
                                {
                                    SiglaTipoPgto = "^",
                                    DescTipoPgto = "DOACAO_ARREDONDAR",
                                    SiglaDePara = "^",
                                    LxIdTipoPgto = 19
                                },
                                TcsMoedaIndicador = new NeoX.TcsMoedaIndicadorView
                                {
                                    SiglaMoedaIndicador = "R$",
                                    NomeMoeda = "Real"
                                }
                            });

                        }
                        src.LjvAtendimentoItems.Remove(itemAtendimento);
                        break;

                    case Models.Models.NeoX.Enumerators.TipoItem.SHOWROOMING:
                        if (!src.AtendimentoCancelado)
                        {
                            // Carries the item's own value, separate from the grouped freight
                            // payment added earlier for the same fulfillment key.
                            ljvAtendimentoPgtos.Add(new Models.Models.NeoX.LjvAtendimentoPgtoView
                            {
                                Parcela = ljvAtendimentoPgtos.Count > 0 ? ljvAtendimentoPgtos.Max(m => m.Parcela) + 1 : 1,
                                Valor = itemAtendimento.ValorItem * modoAplicarValorNegativo,
                                Vencimento = ljvAtendimentoPgtos.Count > 0 ? ljvAtendimentoPgtos[0].Vencimento : src.DataAtendimento,
                                NumeroTitulo = itemAtendimento.ChaveFulfillment,
                                ChequeCartao = itemAtendimento.ChaveFulfillment,
                                LjvTipoPgto = new Models.Models.NeoX.LjvTipoPgtoView
                                {
                                    SiglaTipoPgto = "Y",
                                    DescTipoPgto = "SHOWROOMING",
                                    SiglaDePara = "Y",
                                    LxIdTipoPgto = 0
                                },
                                TcsMoedaIndicador = new NeoX.TcsMoedaIndicadorView
                                {
                                    SiglaMoedaIndicador = "R$",
                                    NomeMoeda = "Real"
                                }
                            });
                        }
                        src.LjvAtendimentoItems.Remove(itemAtendimento);
                        break;

                    // Cancellation items are dropped without producing any payment.
                    case Models.Models.NeoX.Enumerators.TipoItem.Cancelamento:
                        src.LjvAtendimentoItems.Remove(itemAtendimento);
                        break;

                    // Frete never reaches this loop because of the filter above, so in practice
                    // only FreteFulfillment items pass through here and are kept.
                    case Models.Models.NeoX.Enumerators.TipoItem.Frete:
                    case Models.Models.NeoX.Enumerators.TipoItem.FreteFulfillment:
                        break;
                }
            }

            // All freight collected into totalFrete becomes a single payment, e.g. freight items
            // of 10 and 5 give one payment of -15, with no title or card reference.
            if (!src.AtendimentoCancelado && totalFrete != null && totalFrete > 0)
            {
                ljvAtendimentoPgtos.Add(new Models.Models.NeoX.LjvAtendimentoPgtoView
                {
                    Parcela = ljvAtendimentoPgtos.Count > 0 ? ljvAtendimentoPgtos.Max(m => m.Parcela) + 1 : 1,
                    Valor = totalFrete * modoAplicarValorNegativo,
                    Vencimento = ljvAtendimentoPgtos.Count > 0 ? ljvAtendimentoPgtos[0].Vencimento : src.DataAtendimento,
                    NumeroTitulo = null,
                    ChequeCartao = null,
                    LjvTipoPgto = new NeoX.LjvTipoPgtoView
                    {
                        SiglaTipoPgto = "W",
                        DescTipoPgto = "FRETE SHOWROOMING",
                        SiglaDePara = "W",
                        LxIdTipoPgto = 0
                    },
                    TcsMoedaIndicador = new NeoX.TcsMoedaIndicadorView
                    {
                        SiglaMoedaIndicador = "R$",
                        NomeMoeda = "Real"
                    }
                });
            }
        }

        /// <summary>
        /// Throws on the first failing check and leaves src unchanged; if both checks pass it
        /// returns without doing anything.
        /// </summary>
        private static void BeforeMapAjustaSkuCodigoBarras(NeoX.LjvAtendimentoView src, Models.Models.ERP.CommandInput.LojaVenda.AddLojaVendaCommandInput.InputData dest)
        {
            // This check has to come first because the barcode query below reads PrdSkuProduto on
            // every item and would fail on a null.
            List<(short SeqItem, long IdAtendimentoItem)> itensSemProduto = [.. src.LjvAtendimentoItems.Where(i => i.PrdSkuProduto is null).Select(i => (SeqItem: i.SeqItem, IdAtendimentoItem: i.IdAtendimentoItem))];
            if (itensSemProduto.Count > 0)
            {
                StringBuilder sb = new();
                foreach ((short SeqItem, long IdAtendimentoItem) itemSemProduto in itensSemProduto)
                    sb.AppendLine($"SeqItem: {itemSemProduto.SeqItem} - IdAtendimentoItem: {itemSemProduto.IdAtendimentoItem}.");

                // The message lists every product-less item, one line each, not just the first one
                // found.
                throw new ValidationException(
                    $"Item(s) sem produto associado. IdAtendimento: {src.IdAtendimento}. Item(s): {sb}");
            }

            // Safe to dereference PrdSkuProduto here only because the previous block already threw
            // for any item lacking it.
            List<(string CodArtigo, string CodSku)> semCodigoBarras = [..
                src.LjvAtendimentoItems.Where(i => i.PrdSkuProduto.PrdSkuCodigoBarras.Count == 0).Select(i => i.PrdSkuProduto)
                .Select(i => (i.PrdArtigo.CodArtigo, i.CodSku))];

            if (semCodigoBarras.Count > 0)
            {
                StringBuilder sb = new();
                // Trailing spaces are trimmed so padded codes print cleanly inside the quotes.
                foreach ((string CodArtigo, string CodSku) item in semCodigoBarras)
                    sb.AppendLine($"CodSku: '{item.CodSku.TrimEnd()}' - CodArtigo: '{item.CodArtigo.TrimEnd()}'.");

                throw new ValidationException(
                    $"Produto(s) sem código de barras associado. IdAtendimento: {src.IdAtendimento}. Item(s): {sb}");
            }
        }

    }
}
