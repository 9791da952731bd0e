/*
 * Turns an inbound fiscal note (LnfNotaFiscalEntrada) into a stock receipt (romaneio) request and
 * records the result on the note. GeraRomaneio first makes sure note items are linked to SKUs,
 * creating one link per item from the item-fiscal-to-SKU mapping when no link has a SKU yet. It
 * then resolves the store by CNPJ, builds a GeraRomaneio header with one GeraRomaneioItem per SKU
 * link, and passes it to GeraRomaneioToRomaneio. The returned receipt is stored as an
 * LnfNotaFiscalEntradaRomaneio tied to the note and its SKU links, after which stock entry is
 * either confirmed or the stock receipt's status fields are set directly. All writes go through
 * the shared _context; link and store problems are logged or thrown depending on gravaLog, while a
 * failure in the receipt step is always raised as AppException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Beltaro.Integracao.Security.Service;
using Beltaro.Integracao.Security.Services;
using Beltaro.NeoX.Domain.Abstraction.Models.CartaoCredito;
using Beltaro.NeoX.Domain.Abstraction.Models.CondicaoPagamento;
using Beltaro.NeoX.Domain.Abstraction.Models.CustoCmv;
using Beltaro.NeoX.Domain.Abstraction.Models.Financeiro;
using Beltaro.NeoX.Domain.Abstraction.Models.NotaFiscal;
using Beltaro.NeoX.Domain.Abstraction.Models.Pedido;
using Beltaro.NeoX.Domain.Abstraction.Models.Pix;
using Beltaro.NeoX.Domain.Abstraction.Models.Responses;
using Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;
using Beltaro.NeoX.Domain.Abstraction.Models.Sku;
using Beltaro.NeoX.Domain.Abstraction.Models.Venda;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Domain.Models;
using Beltaro.NeoX.Domain.Utils;
using Beltaro.NeoX.Domain.Utils.Pix;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction.Queries;
using Beltaro.NeoX.Infrastructure.Abstraction.Repositories.BaseRepository;
using Beltaro.NeoX.Infrastructure.EntityFramework.Queries;
using Microsoft.EntityFrameworkCore;
using Beltaro.NeoX.Entity.Common;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.Engine.EntityFrameworkCore.Pagination;
using Microsoft.Extensions.Options;
using Beltaro.NeoX.Domain.Commons;
using Microsoft.Data.SqlClient;
using Beltaro.Engine.AspNetCore;
using System.Text.Json;
using Beltaro.NeoX.Infrastructure.EntityFramework.QueriesAdmedu;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public partial class AddNotaFiscalEntradaCommandHandler : ICommandHandler<AddNotaFiscalEntradaCommand, LnfNotaFiscalEntrada>
    {
        /// <summary>
        /// gravaLog chooses, for the linking and store steps, between adding a LnfNotaFiscalLog row
        /// and returning (true) or throwing AppException (false); confirmaEntradaEstoque chooses
        /// between calling ConfirmarRomaneioRecebimentoEntrada and setting the stock receipt status
        /// directly.
        /// </summary>
        private void GeraRomaneio(Entity.LnfNotaFiscalEntrada notaEntrada, bool gravaLog = true, bool confirmaEntradaEstoque = false)
        {
            try
            {
                // Set only when the loop below creates at least one link; stays false if every
                // item lacks an item fiscal id, already has a non-empty link list, or has no
                // mapping with a positive source SKU.
                var existeItensRomaneioComSku = false;
                // Automatic linking runs only when no item has any link carrying a SKU; if even
                // one item is already linked to a SKU, no other item gets new links and nothing in
                // this block is saved.
                if (!notaEntrada.LnfNotaFiscalItemEntradas.Any(f => f.LnfNotaFiscalItemEntradaRomaneios != null && f.LnfNotaFiscalItemEntradaRomaneios.Any(g => g.ExIdSku.HasValue)))
                {
                    // Both values are the note's IdBeltaro; they drive the mapping lookup and are
                    // printed in the log text.
                    var idAdministradora = notaEntrada.IdBeltaro;
                    var idOperacao = notaEntrada.IdBeltaro;
                    foreach (var item in notaEntrada.LnfNotaFiscalItemEntradas)
                    {
                        if (item.ExIdItemFiscal != null)
                        {
                            // Items that already have links, even links without a SKU, are left
                            // untouched, so a non-empty SKU-less link list blocks automatic
                            // linking for that item.
                            if (item.LnfNotaFiscalItemEntradaRomaneios == null || item.LnfNotaFiscalItemEntradaRomaneios.Count == 0)
                            {
                                // Takes the first item-fiscal-to-SKU mapping for this IdBeltaro
                                // and item fiscal id; if several exist, which one comes first
                                // depends on the query's ordering.
                                var skuRelacionado = _prdItemFiscalSkuQuery.ByIdBeltaro(idOperacao).ByIdItemFiscal(item.ExIdItemFiscal!.Value).AsQueryable().FirstOrDefault();
                                // A source SKU of 0 or less counts as no mapping, so the item is
                                // skipped.
                                if (skuRelacionado != null && skuRelacionado.ExIdSkuOrigem > 0)
                                {
                                    var idSku = skuRelacionado.ExIdSkuOrigem;
                                    // The null or empty list is replaced by a single link carrying
                                    // the whole item quantity; for example, an item of 12 units
                                    // gets one 12-unit link to the mapped SKU, so the later
                                    // proration gives that link the full item value.
                                    item.LnfNotaFiscalItemEntradaRomaneios = new List<LnfNotaFiscalItemEntradaRomaneio>
                                {
                                    new LnfNotaFiscalItemEntradaRomaneio
                                    {
                                        IdNotaFiscalItemEntrada = item.IdNotaFiscalItemEntrada,
                                        ExIdSku = idSku,
                                        QtdeItem = item.QtdeItem,
                                        IdBeltaro = notaEntrada.IdBeltaro
                                    }
                                };
                                    existeItensRomaneioComSku = true;
                                }
                            }
                        }
                    }

                    // Logged only when the loop produced no link at all; the SaveChanges below
                    // then persists either the new links or this log row.
                    if (!existeItensRomaneioComSku)
                        _context.LnfNotaFiscalLog.Add(new LnfNotaFiscalLog
                        {
                            IdNotaFiscalEntradaNavigation = notaEntrada,
                            Log = $"A nota enviada não possue LnfNotaFiscalItemEntradaRomaneio, na tentativa de inclusao, nao foi possivel incluir os registros para o processo continuar com a Geração do Romaneio. [Adm: {idAdministradora} - Op: {idOperacao}]",
                            DataLog = DateTime.Now,
                            IdBeltaro = notaEntrada.IdBeltaro
                        });

                    // Saves everything pending in _context, not only the changes made here; any
                    // exception in this block, including one from this save, goes to the catch
                    // below.
                    _context.SaveChanges();
                }
            }
            catch (Exception)
            {
                // With gravaLog the log row is only added to _context, not saved here, and the
                // method ends without attempting the receipt.
                if (gravaLog)
                {
                    _context.LnfNotaFiscalLog.Add(new LnfNotaFiscalLog
                    {
                        IdNotaFiscalEntradaNavigation = notaEntrada,
                        Log = "A nota enviada não possue LnfNotaFiscalItemEntradaRomaneio, na tentativa de inclusao, nao foi possivel incluir os registros para o processo continuar com a Geração do Romaneio",
                        DataLog = DateTime.Now,
                        IdBeltaro = notaEntrada.IdBeltaro
                    });
                    return;
                }
                else
                {
                    // Without gravaLog the original exception is replaced by an AppException
                    // carrying only this fixed message.
                    throw new AppException(
                        "A nota enviada não possui LnfNotaFiscalItemEntradaRomaneio, na tentativa de inclusão, não foi possível incluir os registros para o processo continuar com a Geração do Romaneio");
                }
            }

            if (notaEntrada != null)
            {
                // The second condition already implies the first; notes whose items still have no
                // SKU link after the step above end here with no log.
                if (notaEntrada.LnfNotaFiscalItemEntradas.Any(w => w.LnfNotaFiscalItemEntradaRomaneios != null) &&
                    notaEntrada.LnfNotaFiscalItemEntradas.Any(f => f.LnfNotaFiscalItemEntradaRomaneios != null && f.LnfNotaFiscalItemEntradaRomaneios.Any(g => g.ExIdSku.HasValue)))
                {
                    // A note that already names a store keeps it; otherwise the store is looked up
                    // once and written back to the note.
                    if (notaEntrada.ExIdLoja == null)
                    {
                        // The note's own branch is the emitter on notes the company issues itself
                        // (IndicaNfPropria) and the recipient on received notes; only active
                        // stores match and the first match wins.
                        var loja = _ljvLojaQuery.ByCnpj(
                                notaEntrada.IndicaNfPropria ? notaEntrada.CnpjEmissor : notaEntrada.CnpjDestinatario)
                            .ByInativo(false).AsQueryable().FirstOrDefault();

                        // No active store for that CNPJ stops the receipt: the log row is added
                        // unsaved when gravaLog is set, otherwise AppException is thrown.
                        if (loja == null)
                        {
                            if (gravaLog)
                            {
                                _context.LnfNotaFiscalLog.Add(new LnfNotaFiscalLog
                                {
                                    IdNotaFiscalEntradaNavigation = notaEntrada,
                                    Log = "Não foi encontrada uma loja para essa filial para a geração do Romaneio.",
                                    DataLog = DateTime.Now,
                                    IdBeltaro = notaEntrada.IdBeltaro
                                });

                            }
                            else
                            {
                                throw new AppException("Não foi encontrada uma loja para essa filial para a geração do Romaneio.");
                            }

                            return;
                        }
                        // Writes the found store id onto the note object, so it is persisted with
                        // a later SaveChanges on _context.
                        notaEntrada.ExIdLoja = loja.IdLoja;
                    }
                    if (notaEntrada.LnfNotaFiscalItemEntradas.Any(f => f.LnfNotaFiscalItemEntradaRomaneios != null && f.LnfNotaFiscalItemEntradaRomaneios.Any(g => g.ExIdSku.HasValue)))
                    {

                        if (notaEntrada.ExIdLoja != null)
                        {

                            // Filial and third-party CNPJs swap with IndicaNfPropria: for a
                            // self-issued note the emitter is the filial, for a received note the
                            // recipient is. The stock movement date is the entry/exit date for
                            // received notes and the issue date for self-issued ones, falling back
                            // to now when empty. LxTipoEmissao is 1 for self-issued, 2 otherwise.
                            // The note must have IdOperacaoFinalidade set, since .Value on an
                            // empty one throws InvalidOperationException here, outside any catch.
                            var geraRomaneio = new GeraRomaneio
                            {
                                IdGeraRomaneio = 1,
                                IdLojaRomaneio = notaEntrada.ExIdLoja.Value,
                                CnpjFilialRomaneio = notaEntrada.IndicaNfPropria ? notaEntrada.CnpjEmissor : notaEntrada.CnpjDestinatario,
                                CpfCnpjTerceiro = notaEntrada.IndicaNfPropria ? notaEntrada.CnpjDestinatario : notaEntrada.CnpjEmissor,
                                DataRomaneio = DateTime.Now,
                                DataStkMov = (!notaEntrada.IndicaNfPropria ? notaEntrada.DataEntradaSaida : notaEntrada.DataEmissao) ?? DateTime.Now,
                                ExIdNotaFiscalEntrada = notaEntrada.IdNotaFiscalEntrada,
                                IdDocumentoTipo = 1006,
                                IdOperacaoFinalidade = notaEntrada.IdOperacaoFinalidade.Value,
                                LxStatusNfe = notaEntrada.LxStatusNfe,
                                LxModalidadeFrete = notaEntrada.LxModalidadeFrete,
                                LxTipoEmissao = notaEntrada.IndicaNfPropria ? (byte)1 : (byte)2,
                                NfDanfeChave = notaEntrada.NfDanfeChave,
                                NfNumero = notaEntrada.NfNumero,
                                NfSerie = notaEntrada.NfSerie,
                                ValorDespesa = notaEntrada.ValorDespesa,
                                ValorFrete = notaEntrada.ValorFrete,
                                ValorSeguro = notaEntrada.ValorSeguro,
                                ObsNotaFiscal = notaEntrada.ObsNotaFiscal,
                                DataEmissaoNf = notaEntrada.DataEmissao is null ? DateTime.Now : notaEntrada.DataEmissao,
                                IndicaNfGera = notaEntrada.IndicaNfGera,
                                IdBeltaro = notaEntrada.IdBeltaro
                            };

                            if (notaEntrada.IdOperacaoFinalidade != null)
                                geraRomaneio.IdOperacaoFinalidade = notaEntrada.IdOperacaoFinalidade.Value;

                            // The carrier's CNPJ comes from the carrier's TbcPfj record and is
                            // copied only when the note has a carrier.
                            if (notaEntrada.TbcTransportadora != null)
                            {
                                geraRomaneio.CnpjTansportadora = notaEntrada.TbcTransportadora.TbcPfj.CnpjCpf;
                            }

                            // One request item per SKU link across all note items; its position in
                            // this list becomes its item number below.
                            var romaneios = new List<GeraRomaneioItem>();
                            foreach (var item in notaEntrada.LnfNotaFiscalItemEntradas.Where(f => f.LnfNotaFiscalItemEntradaRomaneios != null && f.LnfNotaFiscalItemEntradaRomaneios.Any(g => g.ExIdSku.HasValue)))
                            {
                                // Gross item value: item price plus item and note-level additions
                                // and expenses, each missing value counted as 0.
                                var valorTotalSaida = (item.ValorItem ?? 0) + (item.ValorAcrescimoItem ?? 0) +
                                                      (item.ValorAcrescimoNf ?? 0) + (item.ValorDespesa ?? 0);

                                // Net value after item and note-level discounts. Example:
                                // ValorItem 100, ValorAcrescimoItem 10, ValorAcrescimoNf 0,
                                // ValorDespesa 5, ValorDescontoItem 10 and ValorDescontoNf 5 give
                                // 115 gross and 100 net.
                                var valorCalculoComDesconto = valorTotalSaida - (item.ValorDescontoItem ?? 0) -
                                                              (item.ValorDescontoNf ?? 0);
                                // Only the item-level discount and addition are spread to the
                                // links as their own discount and addition fields; the note-level
                                // parts reach the links only through the net value.
                                var valorDescontoCalculadoSkuReferenciado = item.ValorDescontoItem;
                                var valorAcrescimoCalculadoSkuReferenciado = item.ValorAcrescimoItem;
                                // Value that feeds the average cost: net value plus the item's
                                // tax-on-cost amount.
                                var valorCompoeMedio = valorCalculoComDesconto + item.ValorImpostoCusto;
                                
                                if(item.LnfNotaFiscalItemEntradaRomaneios != null && item.LnfNotaFiscalItemEntradaRomaneios.Count > 0)
                                {
                                    foreach (var itemRomaneioSku in item.LnfNotaFiscalItemEntradaRomaneios.Where(g => g.ExIdSku.HasValue))
                                    {
                                        // Each total is split by the link quantity over the item
                                        // quantity. With the net 100 above, QtdeItem 4 and a
                                        // 3-unit link: unit value 25, link value 75; the item
                                        // discount of 10 becomes 2.5 per unit and 7.5 for the
                                        // link. Links whose quantities add up to QtdeItem together
                                        // receive the whole item value.
                                        var valorUnitario = valorCalculoComDesconto / item.QtdeItem;
                                        var valorItem = valorUnitario * itemRomaneioSku.QtdeItem;

                                        var descontoUnitario = valorDescontoCalculadoSkuReferenciado / item.QtdeItem;
                                        var valorDesconto = descontoUnitario * itemRomaneioSku.QtdeItem;

                                        var acrescimoUnitario = valorAcrescimoCalculadoSkuReferenciado / item.QtdeItem;
                                        var valorAcrescimoItem = acrescimoUnitario * itemRomaneioSku.QtdeItem;

                                        // Same split for the average-cost share; with a
                                        // tax-on-cost of 8 in the example, 108 / 4 = 27 per unit
                                        // and 81 for the 3-unit link.
                                        var custoUnitarioMedio = valorCompoeMedio / item.QtdeItem;
                                        var valorCompoeMedioMovimento = custoUnitarioMedio * itemRomaneioSku.QtdeItem;
                                        
                                        // A trimmed NumeroPedido that parses as an integer is used
                                        // directly as the purchase order number; otherwise
                                        // podeAtualizarPedido is false and numeroPedido is 0.
                                        var podeAtualizarPedido = int.TryParse(
                                            (item.NumeroPedido ?? "").Trim(),
                                            out var numeroPedido
                                        );

                                        // A match found in another branch overrides the parsed
                                        // number, even when NumeroPedido also parsed as an
                                        // integer.
                                        if (!string.IsNullOrEmpty(item.NumeroPedido))
                                        {
                                            // Looks for another branch record with the note
                                            // branch's CodigoFilial but a different IdFilialPfj
                                            // and takes the first found; filialOp is null when
                                            // there is none.
                                            var filialOp = _context.TbcFiliais
                                                .FirstOrDefault(x => x.CodigoFilial == notaEntrada.TbcFilialPfj.CodigoFilial
                                                    && x.IdFilialPfj != notaEntrada.IdFilialPfj)?.IdFilialPfj;

                                            // Searches that branch's orders for one whose supplier
                                            // order number equals the note's NumeroPedido text as
                                            // given, without trimming.
                                            var pedidoOutraFilial = _context.LgePedidos
                                                .FirstOrDefault(x => x.IdFilialPedido == filialOp
                                                    && x.NumPedidoFornecedor == item.NumeroPedido);

                                            // When found, the internal NumeroPedido of that order
                                            // replaces the supplier number, so a supplier
                                            // reference that is not numeric can still map to a
                                            // purchase order.
                                            if (pedidoOutraFilial != null)
                                            {
                                                podeAtualizarPedido = true;
                                                numeroPedido = pedidoOutraFilial.NumeroPedido;
                                            }
                                        }

                                        // IdGeraRomaneioItem numbers items 1, 2, 3 in the order
                                        // they are added across all note items, and related-note
                                        // entries below point back to this number; both stock
                                        // movement factors are fixed at 1.
                                        var romaneioItemNfe = new GeraRomaneioItem
                                        {
                                            IdGeraRomaneio = 1,
                                            IdGeraRomaneioItem = romaneios.Count + 1,
                                            IdSku = itemRomaneioSku.ExIdSku!.Value,
                                            LxFatorStkMovQtde = 1,
                                            LxFatorStkMovValor = 1,
                                            QtdeRomaneioItem = itemRomaneioSku.QtdeItem,
                                            ValorRomaneioItem = valorItem,
                                            ValorDescontoItem = valorDesconto,
                                            ValorAcrescimoItem = valorAcrescimoItem,
                                            NumeroSerie = item.NumeroSerie,
                                            ValorAdicionalCmGerencial = item.ValorAdicionalCmGerencial,
                                        };
                                        // Purchase order data is sent only for received notes;
                                        // self-issued notes leave NumeroPedidoCompra and
                                        // IdLgePedidoItem unset, and the order number is null when
                                        // neither parsing nor the branch search gave one.
                                        if (!notaEntrada.IndicaNfPropria)
                                        {
                                            romaneioItemNfe.NumeroPedidoCompra = podeAtualizarPedido
                                                ? numeroPedido
                                                : (int?)null;

                                            romaneioItemNfe.IdLgePedidoItem = itemRomaneioSku.ExIdLgePedidoItem;
                                        }

                                        // Related-note items are passed only when the note item
                                        // has any, and only those whose SKU equals this link's
                                        // SKU, tagged with this request item's number.
                                        if (item.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemEntradas != null &&
                                            item.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemEntradas.Any())
                                        {
                                            romaneioItemNfe.GeraRomaneioItemNfRelacionadaLista = CriaRomaneioItemNFRelacionadaLista(
                                                item.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemEntradas.Where(f =>
                                                    f.ExIdSku == itemRomaneioSku.ExIdSku),
                                                romaneioItemNfe.IdGeraRomaneioItem);
                                        }

                                        romaneioItemNfe.ValorCompoeMedio = valorCompoeMedioMovimento;
                                        romaneios.Add(romaneioItemNfe);
                                    }
                                }
                            }

                            // The list has at least one entry here, since the check above requires
                            // an item with a SKU link and each such link adds one item.
                            geraRomaneio.GeraRomaneioItemLista = romaneios;

                            // Copied only when the note has a transaction intermediary: the
                            // operational id is looked up from the administrative one and left
                            // unset when no match is found, while the indicator is copied in
                            // either case.
                            if (notaEntrada.TbcIntermediadorTransacao != null)
                            {
                                var filia = _tbcIntermediadorTransacaoQuery.GetIntermediadorTransacaoOperacionalPorIdAdm(
                                    notaEntrada?.TbcIntermediadorTransacao?.IdIntermediadorTransacao);
                                if (filia is not null)
                                {
                                    geraRomaneio.IdIntermediadorTransacaoOpl = filia.IdIntermediadorTransacao;
                                }
                                geraRomaneio.LxIndicadorIntermediador = notaEntrada.LxIndicadorIntermediador;
                            }

                            try
                            {
                                // Hands the request to GeraRomaneioToRomaneio with the note's
                                // IdBeltaro; the returned record supplies the stock receipt id,
                                // number, depot, status and the created items used below.
                                var retorno = GeraRomaneioToRomaneio(geraRomaneio, notaEntrada.IdBeltaro);

                                // Order write-off errors reported by the receipt step do not stop
                                // the flow; they are joined with commas into one log row.
                                if (retorno != null && retorno.ObsLogErro?.Any() == true)
                                {
                                    _context.LnfNotaFiscalLog.Add(new LnfNotaFiscalLog
                                    {
                                        IdNotaFiscalEntradaNavigation = notaEntrada,
                                        Log = $"Falha na baixa de alguns pedidos: " + string.Join(",", retorno.ObsLogErro),
                                        DataLog = DateTime.Now,
                                        IdBeltaro = notaEntrada.IdBeltaro
                                    });
                                }

                                LnfNotaFiscalEntradaRomaneio romaneio = null;
                                var romaneiosRetorno = new List<LnfNotaFiscalEntradaRomaneio>();
                                // An existing receipt link for this note is reused instead of
                                // creating a second one.
                                var resultadoExiste = GetRomaneioEntrada(geraRomaneio.ExIdNotaFiscalEntrada);

                                // First receipt for this note: the returned ids and status are
                                // copied into a new link record attached to the note through its
                                // navigation property.
                                if (resultadoExiste == null || resultadoExiste.Count == 0)
                                {
                                    romaneio = new LnfNotaFiscalEntradaRomaneio
                                    {
                                        ExIdStkRomaneio = retorno.IdStkRomaneio,
                                        NumeroRomaneio = retorno.NumeroRomaneio,
                                        CodDeposito = retorno.CodDeposito,
                                        ExIdBeltaro = retorno.IdBeltaro,
                                        ExIdStkDeposito = retorno.IdStkDeposito,
                                        LxStatusNfRomaneio = (byte)retorno.LxStatusRomaneio,
                                        LnfNotaFiscalEntrada = notaEntrada,
                                        IndicaRomaneioNaoAtualizado = false,
                                        IdBeltaro = notaEntrada.IdBeltaro
                                    };
                                    romaneiosRetorno.Add(romaneio);

                                    // Walks every item's link list again, skipping null ones, to
                                    // tie each SKU link to the new receipt record and to the stock
                                    // item created for it.
                                    foreach (var item in notaEntrada.LnfNotaFiscalItemEntradas
                                        .Select(i => i.LnfNotaFiscalItemEntradaRomaneios))
                                    {
                                        if (item != null && item.Count > 0)
                                        {
                                            foreach (var romaneioItensSku in item.Where(g => g.ExIdSku.HasValue))
                                            {
                                                // Each link row with a product, as posted above, is
                                                // matched to the first returned item with the same
                                                // product. If two rows share a product, they point
                                                // to the same receipt item. Rows without a product
                                                // were not posted and are left unlinked.
                                                var romaneioItem = retorno.GeraRomaneioRetornoItemLista.FirstOrDefault(
                                                    f => (f.IdSku) == (romaneioItensSku.ExIdSku));
                                                romaneioItensSku.IdNotaFiscalEntradaRomaneioNavigation = romaneio;
                                                // If no returned item has that SKU, romaneioItem is
                                                // null and this line throws, which the outer catch
                                                // turns into an AppException.
                                                romaneioItensSku.ExIdStkRomaneioItem = romaneioItem.IdStkRomaneioItem;
                                                // ExIdBeltaroPedidoItem takes the IdBeltaro returned
                                                // with the receipt, and ExIdLgePedidoItem is
                                                // overwritten with the order item id of the matched
                                                // returned item.
                                                romaneioItensSku.ExIdBeltaroPedidoItem = retorno.IdBeltaro;
                                                romaneioItensSku.ExIdLgePedidoItem = romaneioItem.IdLgePedidoItem;
                                            }
                                        }
                                    }

                                    // The note's receipt list is replaced by a list holding only
                                    // the new record.
                                    notaEntrada.LnfNotaFiscalEntradaRomaneios = romaneiosRetorno;
                                }
                                else
                                {
                                    // When a receipt already exists, links are not tied again and
                                    // romaneio stays null, so a failed confirmation below cannot
                                    // flag any record.
                                    romaneiosRetorno = resultadoExiste;
                                    notaEntrada.LnfNotaFiscalEntradaRomaneios = romaneiosRetorno;
                                }

                                // Confirms stock entry for the first receipt on the note, which
                                // may be an existing one rather than the one just returned.
                                if (confirmaEntradaEstoque)
                                {
                                    try
                                    {
                                        ConfirmarRomaneioRecebimentoEntrada(notaEntrada.LnfNotaFiscalEntradaRomaneios.First()
                                            .ExIdStkRomaneio, DateTime.Now);
                                    }
                                    catch (Exception e)
                                    {
                                        // A failed confirmation is not rethrown: only a receipt
                                        // record created in this call is flagged as not updated,
                                        // and a log row is added when gravaLog is set.
                                        if (romaneio != null)
                                            romaneio.IndicaRomaneioNaoAtualizado = true;
                                        if (gravaLog)
                                        {
                                            _context.LnfNotaFiscalLog.Add(new LnfNotaFiscalLog
                                            {
                                                IdNotaFiscalEntradaNavigation = notaEntrada,
                                                Log = $"Falha na confirmação do Romaneio no Estoque: {e.Message}",
                                                DataLog = DateTime.Now,
                                                IdBeltaro = notaEntrada.IdBeltaro
                                            });
                                        }
                                    }
                                }
                                else
                                {
                                    // Without confirmation, the stock receipt named by the
                                    // returned id is loaded and its status fields are set
                                    // directly; nothing changes if it is not found.
                                    var queryAlteraStkRomaneio = _stkRomaneiosQuery
                                        .ByIdStkRomaneio(retorno.IdStkRomaneio)
                                        .AsQueryable()
                                        .FirstOrDefault();
                                    if (queryAlteraStkRomaneio != null)
                                    {
                                        queryAlteraStkRomaneio.LxStatusRomaneio = 2;
                                        // The returned record is updated too, but the link record
                                        // created above already copied the earlier status, so its
                                        // LxStatusNfRomaneio keeps that value.
                                        retorno.LxStatusRomaneio = 2;
                                        queryAlteraStkRomaneio.LxStatusDocumento = 3;
                                        // Saves all pending changes in _context, including the new
                                        // receipt link, SKU link updates and log rows added
                                        // earlier; the confirmation branch makes no save of its
                                        // own.
                                        _context.SaveChanges();
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // Any exception in the receipt step, from the call, the linking or
                                // the status update, is rethrown as AppException with the original
                                // message whatever gravaLog says; the original exception is not
                                // passed on as inner exception.
                                throw new AppException($"Falha na geração do Romaneio no Estoque: {e.Message.ToString()}");
                            }
                        }
                    }
                }
            }
        }
    }
}
