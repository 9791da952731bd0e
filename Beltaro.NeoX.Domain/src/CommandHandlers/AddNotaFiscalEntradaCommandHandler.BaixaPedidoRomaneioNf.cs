/*
 * Applies an incoming quantity to a purchase order item, adjusts the order's open totals and then
 * decides whether the whole order closes or reopens. It also links stock slip items to the slip
 * items they return and to referenced invoices, inserting those links as batched raw SQL, and
 * fills slip header and slip invoice fields from the request. Status rows are looked up by their
 * domain type and must exist, or an AppException stops the write-off. Item changes are tracked on
 * the shared context and saved when the order status changes or by a later save. New referenced
 * invoices are saved one by one before the SQL inserts, so their generated ids are set.
 */
using AutoMapper;
using FluentValidation;
using FluentValidation.Results;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.EntityFrameworkCore.Abstraction.Extensions;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Enums;
using Beltaro.NeoX.Domain.Abstraction.Models.LnfNotaFiscal;
using Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;
using Beltaro.NeoX.Domain.Abstraction.Rules.Txf;
using Beltaro.NeoX.Domain.Abstraction.Rules.CscLote;
using Beltaro.NeoX.Domain.Abstraction.Lnf.Calculos;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.Integracao.Security.Cipher;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Beltaro.NeoX.Domain.Abstraction.Rules.Lnf.Calculos;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public partial class AddNotaFiscalEntradaCommandHandler : ICommandHandler<AddNotaFiscalEntradaCommand, LnfNotaFiscalEntrada>
    {
        /// <summary>
        /// Closes the order when every item is closed or cancelled; otherwise an order that is
        /// currently closed goes back to its previous status. Both statuses are resolved first and
        /// must exist, and a null order throws. SaveChanges runs only when the order status is
        /// changed, which also persists any pending item changes on the same context.
        /// </summary>
        private void TentaEncerrarPedido(LgePedido pedido)
        {
            // Starts true so that an order with no items counts as fully closed and is closed.
            bool statusPedidoTodosEncerrado = true;

            if (pedido != null)
            {
                LgePedidoStatus statusEncerrado = GetPedidoStatusByDomain((int)StatusLgePedidoEnum.Encerrado);
                LgePedidoStatus statusCancelado = GetPedidoStatusByDomain((int)StatusLgePedidoEnum.Cancelado);

                if (statusEncerrado == null)
                {
                    throw new AppException(@"Não existe um status encerrado cadastrado. Cadastre o status com o tipo encerrado para que o item do pedido possa ser atualizado.");
                }
                if (statusCancelado == null)
                {
                    throw new AppException(@"Não existe um status cancelado cadastrado. Cadastre o status com o tipo cancelado para que o item do pedido possa ser atualizado.");
                }

                // Stops at the first item whose status is neither closed nor cancelled, since one
                // open item is enough to keep the order open.
                foreach (int status in pedido.LgePedidoItems.Select(i => i.IdPedidoStatus))
                {
                    if (status != statusEncerrado.IdPedidoStatus && status != statusCancelado.IdPedidoStatus)
                    {
                        statusPedidoTodosEncerrado = false;
                        break;
                    }
                }

                if (statusPedidoTodosEncerrado)
                {
                    pedido.IdPedidoStatus = statusEncerrado.IdPedidoStatus;
                    _context.SaveChanges();
                }
                else
                {
                    // Reopens only an order that is closed and has a previous status recorded;
                    // otherwise the order is left as it is and nothing is saved here.
                    if (pedido.IdPedidoStatus == statusEncerrado.IdPedidoStatus)
                    {
                        if (pedido.IdPedidoStatusAnterior != null)
                        {
                            pedido.IdPedidoStatus = (int)pedido.IdPedidoStatusAnterior;
                            _context.SaveChanges();
                        }
                    }
                }
            }
            else
            {
                throw new AppException("Pedido não informado!");
            }
        }
        /// <summary>
        /// Returns the first order with this number and branch, with its items eagerly loaded, or
        /// null when none matches.
        /// </summary>
        private LgePedido GetPedidoByNumberBranch(int Numero, int Filial)
        {
            var query = _lgePedidoQuery.ByNumeroPedido(Numero).ByIdFilialPedido(Filial).AsQueryable();
            return query.Include(i => i.LgePedidoItems).FirstOrDefault();
        }
        /// <summary>
        /// A positive Qtde delivers against the item and a negative one reverses a delivery. Item
        /// and order header figures change only in memory and nothing is saved here. The item's
        /// order navigation must be loaded, because the header totals are read through it. Returns
        /// the item's id.
        /// </summary>
        private int BaixarItemPedido(LgePedidoItem pedidoItem, decimal Qtde)
        {
            int tipoLgePedidoStatus = (int)StatusLgePedidoEnum.Encerrado;
            LgePedidoStatus statusEncerramento = GetPedidoStatusByDomain(tipoLgePedidoStatus);
            if (statusEncerramento == null)
            {
                throw new AppException(@"Baixa do Pedido: Não existe um status encerrado cadastrado. Cadastre o status com o tipo encerrado para que o item do pedido possa ser atualizado.");
            }

            // The expression reduces to QtdeEntregar minus Qtde. Example: ordered 10, 6 still
            // open, Qtde 4 gives 10 - 4 - 4 = 2 left to deliver. Delivering more than is open
            // leaves a negative remainder.
            pedidoItem.QtdeEntregar = pedidoItem.QtdePedido - (pedidoItem.QtdePedido - pedidoItem.QtdeEntregar) - Qtde;

            // Zero or negative remainder closes the item. The next check cannot also apply,
            // because it needs a positive remainder.
            if (pedidoItem.QtdeEntregar <= 0)
            {
                pedidoItem.IdPedidoStatus = statusEncerramento.IdPedidoStatus;
            }
            // A reversal that leaves quantity open again restores the item's previous status, if
            // one was recorded.
            if (Qtde < 0 && pedidoItem.QtdeEntregar > 0)
            {
                if (pedidoItem.IdPedidoStatusAnterior.HasValue)
                {
                    pedidoItem.IdPedidoStatus = (int)pedidoItem.IdPedidoStatusAnterior;
                }
            }

            // Open quantity on the order header drops by the same Qtde, reducing to
            // QtdeTotalEntregar minus Qtde.
            pedidoItem.IdLgePedidoNavigation.QtdeTotalEntregar = pedidoItem.IdLgePedidoNavigation.QtdeTotalPedido -
            (pedidoItem.IdLgePedidoNavigation.QtdeTotalPedido - pedidoItem.IdLgePedidoNavigation.QtdeTotalEntregar) - Qtde;
            // Open value drops by the item's unit net price times Qtde. Example: net value 100
            // over 10 units with Qtde 4 takes 40 off. An item with zero ordered quantity adds
            // nothing, avoiding a division by zero.
            pedidoItem.IdLgePedidoNavigation.ValorEntregarTotal = pedidoItem.IdLgePedidoNavigation.ValorEntregarTotal -
                (pedidoItem.QtdePedido == 0 ? 0 : (pedidoItem.ValorPedidoLiquido / pedidoItem.QtdePedido)) * Qtde;

            return pedidoItem.IdLgePedidoItem;
        }
        /// <summary>
        /// Returns the first status row registered for this domain status type, or null when none
        /// is registered.
        /// </summary>
        private LgePedidoStatus GetPedidoStatusByDomain(int domainStatusPedido)
        {
            var query = _lgePedidoStatusQuery.ByLxStatusLgePedido(domainStatusPedido).AsQueryable();
            return query.FirstOrDefault();
        }
        /// <summary>
        /// Finds the order that owns the item, applies the quantity and only then checks the order,
        /// so the closing check sees the item's new status. A missing order or item throws an
        /// AppException.
        /// </summary>
        private void BaixarItemPedidoPorIdLgePedidoItem(int idLgePedidoItem, decimal Qtde)
        {
            var pedido = GetPedidoByIdLgePedidoItem(idLgePedidoItem);
            if (pedido != null)
            {
                var pedidoItem = pedido.LgePedidoItems.FirstOrDefault(p => p.IdLgePedidoItem == idLgePedidoItem);
                if (pedidoItem != null)
                {
                    BaixarItemPedido(pedidoItem, Qtde);
                }
                else
                {
                    throw new AppException(@"Baixa do Pedido: Não foi possível encontrar o item do pedido.");
                }
                TentaEncerrarPedido(pedido);
            }
            else
            {
                throw new AppException(@"Baixa do Pedido: Não foi possível encontrar o pedido.");
            }
        }
        /// <summary>
        /// Returns the first order matching the item id, or null.
        /// </summary>
        private LgePedido GetPedidoByIdLgePedidoItem(int idLgePedidoItem)
        {
            var query = _lgePedidoQuery.ByIdLgePedidoItem(idLgePedidoItem).AsQueryable();
            return query.FirstOrDefault();
        }

        /// <summary>
        /// For each requested slip item that carries reference entries, finds its saved slip item
        /// and builds link rows of two kinds: quantity taken from earlier slip items, and
        /// references to invoices, creating missing invoice records. All links are inserted
        /// together at the end.
        /// </summary>
        private void PreencheStkRomaneioItemRelacao(GeraRomaneio geraRomaneio, List<StkRomaneioItem> romaneioItens)
        {
            List<StkRomaneioNfRelacionadum> notasRelacaoSalvar = new List<StkRomaneioNfRelacionadum>();
            List<StkRomaneioItemRelacao> romaneioItemRelacaoLista = new List<StkRomaneioItemRelacao>();

            foreach (var itemGeraRomaneio in geraRomaneio.GeraRomaneioItemLista.Where(f => f.GeraRomaneioItemNfRelacionadaLista != null).ToList())
            {
                // The saved item is matched by SKU, quantity, value and returned quantity. A match
                // is expected, because the link rows read its IdBeltaro and id.
                var romaneioItem = romaneioItens.FirstOrDefault(f => f.IdSku == itemGeraRomaneio.IdSku && f.QtdeRomaneioItem == itemGeraRomaneio.QtdeRomaneioItem && f.ValorRomaneioItem == itemGeraRomaneio.ValorRomaneioItem && f.QtdeRomaneioItemRetornado == itemGeraRomaneio.QtdeRomaneioItemRetornado);
                // Removing the matched item lets a second identical request item pick the next
                // identical saved item rather than the same one.
                romaneioItens.Remove(romaneioItem);

                var ids = itemGeraRomaneio.GeraRomaneioItemNfRelacionadaLista.Where(f => f.IdStkRomaneioItemRelacionado != null).Select(f => (long)f.IdStkRomaneioItemRelacionado);
                if (ids.Any())
                {
                    var itensRelacionados = GetRomaneioItens(ids);
                    // Spreads the requested quantity over the related items in the order they are
                    // returned. Example: 5 needed, related items with 3 and 4 still available: the
                    // first gets 3, raising its returned quantity by 3, and the second gets 2.
                    // Items met after the need reaches zero get no link.
                    var qtdeRestante = itemGeraRomaneio.QtdeRomaneioItem;
                    foreach (var itemRelacionado in itensRelacionados)
                    {
                        // Available quantity is the item's quantity minus what was already
                        // returned, with a null returned quantity counted as zero.
                        var qtdeRelacionada = itemRelacionado.QtdeRomaneioItem - (itemRelacionado.QtdeRomaneioItemRetornado ?? 0);
                        if (qtdeRestante > 0 && qtdeRelacionada > 0)
                        {
                            StkRomaneioItemRelacao relacao = new StkRomaneioItemRelacao
                            {
                                IdBeltaro = romaneioItem.IdBeltaro,
                                IdStkRomaneioItem = romaneioItem.IdStkRomaneioItem,
                                IdStkRomaneioItemRelacionado = itemRelacionado.IdStkRomaneioItem
                            };

                            if (qtdeRestante <= qtdeRelacionada)
                            {
                                itemRelacionado.QtdeRomaneioItemRetornado = (itemRelacionado.QtdeRomaneioItemRetornado ?? 0) + qtdeRestante;
                                relacao.QtdeRomaneioItem = qtdeRestante;
                                qtdeRestante = 0;
                            }
                            else
                            {
                                itemRelacionado.QtdeRomaneioItemRetornado = (itemRelacionado.QtdeRomaneioItemRetornado ?? 0) + qtdeRelacionada;
                                relacao.QtdeRomaneioItem = qtdeRelacionada;
                                qtdeRestante = qtdeRestante - qtdeRelacionada;
                            }
                            romaneioItemRelacaoLista.Add(relacao);
                        }
                    }
                }

                // Entries without a related slip item refer to an invoice. It is looked up in the
                // database first, then among invoices created earlier in this call, and created
                // only when both miss, so an invoice named by several items is created once.
                foreach (var nfRelacionada in itemGeraRomaneio.GeraRomaneioItemNfRelacionadaLista.Where(f => f.IdStkRomaneioItemRelacionado == null))
                {
                    StkRomaneioItemRelacao relacao = new StkRomaneioItemRelacao();

                    StkRomaneioNfRelacionadum romaneioNFRelacionada = GetRomaneioNFRelacionada(nfRelacionada.NumeroNf.GetValueOrDefault(), nfRelacionada.SerieNf, nfRelacionada.CnpjEmitenteNf, nfRelacionada.IdModeloFiscal, nfRelacionada.ChaveAcessoNf);
                    if (romaneioNFRelacionada == null)
                    {
                        romaneioNFRelacionada = GetRomaneioNFRelacionadaNoContexto(notasRelacaoSalvar, nfRelacionada.NumeroNf.GetValueOrDefault(), nfRelacionada.SerieNf, nfRelacionada.CnpjEmitenteNf, nfRelacionada.IdModeloFiscal, nfRelacionada.ChaveAcessoNf);
                    }

                    if (romaneioNFRelacionada == null)
                    {
                        // A null invoice number is stored as 0. The model id is cast from a
                        // nullable value, so it must be present here.
                        romaneioNFRelacionada = new StkRomaneioNfRelacionadum
                        {
                            ChaveAcessoNf = nfRelacionada.ChaveAcessoNf,
                            CnpjEmitenteNf = nfRelacionada.CnpjEmitenteNf,
                            IdModeloFiscal = (int)nfRelacionada.IdModeloFiscal,
                            DataEmissaoNf = nfRelacionada.DataEmissaoNf,
                            SerieNf = nfRelacionada.SerieNf,
                            NumeroNf = (nfRelacionada.NumeroNf == null) ? 0 : nfRelacionada.NumeroNf,
                            IdBeltaro = romaneioItem.IdBeltaro
                        };

                        // GetIdPfj yields 0 when no party has this CNPJ, and the emitter id is
                        // then left unset.
                        var idPfj = GetIdPfj(nfRelacionada.CnpjEmitenteNf);
                        if (idPfj > 0)
                        {
                            romaneioNFRelacionada.IdPfjEmitente = idPfj;
                        }

                        // Kept in the in-call list and saved at once, so its generated id is
                        // available to the link row and later items find it by the same matching
                        // rules.
                        notasRelacaoSalvar.Add(romaneioNFRelacionada);
                        _context.Add(romaneioNFRelacionada);
                        _context.SaveChanges();
                    }


                    // Both the navigation and the id are set. A new invoice is saved above, so
                    // its id is known here and the SQL builder reads IdRomaneioNfRelacionada.
                    relacao = new StkRomaneioItemRelacao
                    {
                        IdBeltaro = romaneioItem.IdBeltaro,
                        IdStkRomaneioItem = romaneioItem.IdStkRomaneioItem,
                        IdRomaneioNfRelacionada = romaneioNFRelacionada.IdRomaneioNfRelacionada,
                        IdRomaneioNfRelacionadaNavigation = romaneioNFRelacionada
                    };

                    romaneioItemRelacaoLista.Add(relacao);
                }

            }

            // Runs only after every new invoice is saved, so each invoice id written into the SQL
            // is already set. The returned commands run in order.
            var comandos = GetComandosStkRomaneioItemRelacao(romaneioItemRelacaoLista);
            foreach (var comando in comandos)
            {
                _context.Database.ExecuteSqlRaw(comando);
            }

        }

        /// <summary>
        /// Returns the id of the first party with this CNPJ or CPF, or 0, the int default, when
        /// none exists.
        /// </summary>
        private int GetIdPfj(string cnpj)
        {
            return _pfjQuery.ByCnpjCpf(cnpj).AsQueryable().Select(s => s.IdPfj).FirstOrDefault();
        }

        /// <summary>
        /// Builds the value tuples in column order: IdBeltaro, item, related invoice, related item,
        /// quantity. Null becomes NULL.
        /// </summary>
        private static List<string> GetComandosStkRomaneioItemRelacao(List<StkRomaneioItemRelacao> romaneioItemRelacaoLista)
        {
            var listaComandos = new List<string>();
            string comando = "";


            string valoresRelacao = "";


            foreach (var item in romaneioItemRelacaoLista)
            {
                // Each tuple holds numeric values written unquoted, in the column order of the
                // INSERT header built below.
                valoresRelacao = "(";
                valoresRelacao += item.IdBeltaro.ToString();
                valoresRelacao += ", " + item.IdStkRomaneioItem.ToString();
                valoresRelacao += ", " + (item.IdRomaneioNfRelacionada == null ? "NULL" : item.IdRomaneioNfRelacionada.ToString());
                valoresRelacao += ", " + (item.IdStkRomaneioItemRelacionado == null ? "NULL" : item.IdStkRomaneioItemRelacionado.ToString());
                // Decimal ToString follows the current culture, so a comma separator is turned
                // into a dot for SQL. Example: 2,5 is written as 2.5.
                valoresRelacao += ", " + (item.QtdeRomaneioItem == null ? "NULL" : item.QtdeRomaneioItem.ToString().Replace(",", "."));
                valoresRelacao += ")";

                listaComandos.Add(valoresRelacao);
            }

            // The column list must keep the same order as the tuples. The header and all tuples go
            // to ExecutaComandosPaginados, and its strings are what the caller executes.
            comando = "INSERT INTO [LX_STK].[STK_ROMANEIO_ITEM_RELACAO]";
            comando += "([ID_BELTARO]";
            comando += ",[ID_STK_ROMANEIO_item]";
            comando += ",[ID_ROMANEIO_NF_RELACIONADA]";
            comando += ",[ID_STK_ROMANEIO_ITEM_RELACIONADO]";
            comando += ",[QTDE_ROMANEIO_ITEM])";
            comando += "VALUES \n";


            return ExecutaComandosPaginados(listaComandos, comando);
        }
        /// <summary>
        /// In-memory counterpart of GetRomaneioNFRelacionada over invoices created in this call. It
        /// matches number, series, CNPJ and model first, then access key and model when a key is
        /// given. The model is compared as given, while the database lookup turns a null model into
        /// 0.
        /// </summary>
        private static StkRomaneioNfRelacionadum GetRomaneioNFRelacionadaNoContexto(IEnumerable<StkRomaneioNfRelacionadum> notasRelacionadas, long nfNumero, string nfSerie, string cnpj, int? idModeloFiscal, string chaveAcessoNF)
        {
            var notaRelacao = notasRelacionadas.FirstOrDefault(f =>
                                   f.NumeroNf == nfNumero &&
                                   f.SerieNf == nfSerie &&
                                   f.CnpjEmitenteNf == cnpj &&
                                   f.IdModeloFiscal == idModeloFiscal);

            if (notaRelacao == null && !string.IsNullOrEmpty(chaveAcessoNF))
            {
                notaRelacao = notasRelacionadas.FirstOrDefault(f =>
                                   f.ChaveAcessoNf == chaveAcessoNF &&
                                   f.IdModeloFiscal == idModeloFiscal);
            }
            return notaRelacao;
        }
        /// <summary>
        /// A null model id is queried as 0. The access key is tried only when the number, series,
        /// CNPJ and model search finds nothing.
        /// </summary>
        public StkRomaneioNfRelacionadum GetRomaneioNFRelacionada(long nfNumero, string nfSerie, string cnpj, int? idModeloFiscal, string chaveAcessoNF)
        {
            var query = _stkRomaneioNfRelacionadaQuery.ByNumeroNf(nfNumero).BySerieNf(nfSerie).ByCnpjEmitenteNf(cnpj).ByIdModeloFiscal(idModeloFiscal.GetValueOrDefault()).AsQueryable();
            var notaRelacao = query.FirstOrDefault();

            if (notaRelacao == null && !string.IsNullOrEmpty(chaveAcessoNF))
            {
                var queryST = _stkRomaneioNfRelacionadaQuery.ByChaveAcessoNf(chaveAcessoNF).ByIdModeloFiscal(idModeloFiscal.GetValueOrDefault()).AsQueryable();
                notaRelacao = queryST.FirstOrDefault();
            }
            return notaRelacao;
        }

        /// <summary>
        /// Materialises every slip item whose id is in the list. Missing ids are simply absent from
        /// the result.
        /// </summary>
        public IEnumerable<StkRomaneioItem> GetRomaneioItens(IEnumerable<long> idsRomaneioItem)
        {
            var query = _stkRomaneioItemQuery.ByIdStkRomaneioItemList(idsRomaneioItem).AsQueryable();
            return query.ToList();
        }

        /// <summary>
        /// Maps the invoice status and the import flag to the slip status and property type,
        /// returned in that order. Cancelled, denied or voided invoices give a cancelled slip with
        /// no property type. Imports take the import type and wait for review while still being
        /// drafted or checked, otherwise for transmission. Other invoices are revised and
        /// commercialised while drafted or checked, otherwise they wait for transmission with the
        /// accompanying type.
        /// </summary>
        private static (int LxStatusRomaneio, int LxTipoDePropriedade) RetornaSituacaoStatusRomaneio(short lxStatusNfe, bool indicaNotaImportacao)
        {
            int lxTipoDePropriedadeNotaAtual = default, lxStatusRomaneioNotaAtual = default;
            switch (lxStatusNfe)
            {
                case (short)NotaLxStatusNfeEnum.CANCELADA:
                case (short)NotaLxStatusNfeEnum.DENEGADA:
                case (short)NotaLxStatusNfeEnum.INUTILIZADA:
                    lxStatusRomaneioNotaAtual = (int)NotaLxStatusRomaneioEnum.CANCELADO;
                    lxTipoDePropriedadeNotaAtual = (int)NotaLxTipoPropriedadeRomaneioEnum.SEM;
                    break;
                default:
                    if (indicaNotaImportacao)
                    {
                        lxTipoDePropriedadeNotaAtual = (int)NotaLxTipoPropriedadeRomaneioEnum.IMPORTACAO;
                        lxStatusRomaneioNotaAtual = lxStatusNfe == (short)NotaLxStatusNfeEnum.EM_ELABORACAO ||
                                                    lxStatusNfe == (short)NotaLxStatusNfeEnum.AGUARDANDO_CONFERENCIA ?
                                                    (int)NotaLxStatusRomaneioEnum.AGUARDANDO_REVISAO :
                                                    (int)NotaLxStatusRomaneioEnum.AGUARDANDO_TRANSMISSAO;
                    }
                    else
                    {
                        switch (lxStatusNfe)
                        {
                            case (short)NotaLxStatusNfeEnum.EM_ELABORACAO:
                            case (short)NotaLxStatusNfeEnum.AGUARDANDO_CONFERENCIA:
                            case (short)NotaLxStatusNfeEnum.DENEGADA:
                                lxStatusRomaneioNotaAtual = (int)NotaLxStatusRomaneioEnum.REVISADO;
                                lxTipoDePropriedadeNotaAtual = (int)NotaLxTipoPropriedadeRomaneioEnum.COMERCIALIZADO;
                                break;
                            default:
                                lxStatusRomaneioNotaAtual = (int)NotaLxStatusRomaneioEnum.AGUARDANDO_TRANSMISSAO;
                                lxTipoDePropriedadeNotaAtual = (int)NotaLxTipoPropriedadeRomaneioEnum.ACOMPANHA;
                                break;
                        }
                    }
                    break;
            }
            return (lxStatusRomaneioNotaAtual, lxTipoDePropriedadeNotaAtual);
        }

        /// <summary>
        /// Numbers the slip from a sequence keyed by branch, document type and IdBeltaro, then
        /// copies dates, document type and purpose from the request and the ids from the branch and
        /// store.
        /// </summary>
        private void PreencheStkRomaneio(StkRomaneio romaneio, GeraRomaneio geraRomaneio, TbcFilial filial, LjvLoja ljvLoja)
        {
            // IdBeltaro is read here before it is assigned from the branch a few lines below, so
            // the sequence uses the value the slip already carried.
            romaneio.NumeroRomaneio = (int)GerarSequencial(filial.IdMelravia, geraRomaneio.IdDocumentoTipo, filial.IdFilialPfj, romaneio.IdBeltaro);
            romaneio.DataRomaneio = geraRomaneio.DataRomaneio;
            romaneio.DataStkMov = geraRomaneio.DataStkMov;
            romaneio.IdDocumentoTipo = geraRomaneio.IdDocumentoTipo;
            romaneio.IdFilialPfj = filial.IdFilialPfj;
            romaneio.IdMelravia = filial.IdMelravia;
            romaneio.IdBeltaro = filial.IdBeltaro;
            romaneio.IdLoja = ljvLoja.IdLoja;
            // Both the store id and its navigation are set, so the slip points at this store
            // object.
            romaneio.LjvLoja = ljvLoja;
            romaneio.IdOperacaoFinalidade = geraRomaneio.IdOperacaoFinalidade;
            romaneio.IndicaNfGera = geraRomaneio.IndicaNfGera;
        }

        /// <summary>
        /// Copies invoice, volume, transport and value fields from the request onto the slip
        /// invoice and ties it to the given slip id.
        /// </summary>
        private void PreencheStkRomaneioNf(StkRomaneioNf romaneioNF, GeraRomaneio geraRomaneio, TbcFilial filial, bool clienteVarejo, long idTerceiro, TbcTransportadora? transportadora, long idStkRomaneio)
        {
            romaneioNF.EspecieVolumes = geraRomaneio.EspecieVolumes;
            romaneioNF.ExIdNotaFiscalEntrada = geraRomaneio.ExIdNotaFiscalEntrada;
            romaneioNF.ExIdNotaFiscalSaida = geraRomaneio.ExIdNotaFiscalSaida;
            romaneioNF.IdBeltaro = filial.IdBeltaro;

            // A retail customer id goes to IdCrmPfj as a long. Any other third party is stored in
            // IdPfj, cast to int.
            if (clienteVarejo)
            {
                romaneioNF.IdCrmPfj = idTerceiro;
            }
            else
            {
                romaneioNF.IdPfj = (int)idTerceiro;
            }

            romaneioNF.IdStkRomaneio = idStkRomaneio;
            // A carrier is linked only when one is given with a non-zero id; otherwise
            // IdTransportadora keeps its current value.
            if (transportadora != null && transportadora.IdTransportadora != 0)
            {
                romaneioNF.IdTransportadora = transportadora.IdTransportadora;
            }
            romaneioNF.LxModalidadeFrete = geraRomaneio.LxModalidadeFrete;
            romaneioNF.LxStatusNfe = geraRomaneio.LxStatusNfe;
            romaneioNF.LxTipoEmissao = geraRomaneio.LxTipoEmissao;
            romaneioNF.MarcaVolumes = geraRomaneio.MarcaVolumes;
            romaneioNF.NfDanfeChave = geraRomaneio.NfDanfeChave;
            romaneioNF.NfNumero = geraRomaneio.NfNumero;
            romaneioNF.NfSerie = geraRomaneio.NfSerie;
            romaneioNF.NrAvisoRecebto = geraRomaneio.NrAvisoRecebto;
            romaneioNF.NumeroVolumes = geraRomaneio.NumeroVolumes;
            romaneioNF.ObsNotaFiscal = geraRomaneio.ObsNotaFiscal;
            romaneioNF.PlacaVeiculo = geraRomaneio.PlacaVeiculo;
            romaneioNF.QtdeVolumes = geraRomaneio.QtdeVolumes;
            romaneioNF.UfPlacaVeiculo = geraRomaneio.UfPlacaVeiculo;
            romaneioNF.ValorDespesa = geraRomaneio.ValorDespesa;
            romaneioNF.ValorFrete = geraRomaneio.ValorFrete;
            romaneioNF.ValorSeguro = geraRomaneio.ValorSeguro;
            romaneioNF.IdIntermediadorTransacao = geraRomaneio.IdIntermediadorTransacaoOpl;
            romaneioNF.LxIndicadorIntermediador = geraRomaneio.LxIndicadorIntermediador;
            // Empty dispatch and boarding places are stored as null rather than empty strings.
            romaneioNF.LocalDespacho = !string.IsNullOrEmpty(geraRomaneio.LocalDespacho) ? geraRomaneio.LocalDespacho : null;
            romaneioNF.LocalEmbarque = !string.IsNullOrEmpty(geraRomaneio.LocalEmbarque) ? geraRomaneio.LocalEmbarque : null;
            // The boarding state is resolved from its abbreviation, and an unknown abbreviation
            // leaves IdUfEmbarque unchanged.
            if (!string.IsNullOrEmpty(geraRomaneio.SiglaUfEmbarque))
            {
                var ufEmbarque = _geoUnidadeFederacaoQuery.BySiglaUf(geraRomaneio.SiglaUfEmbarque).AsQueryable().FirstOrDefault();
                if (ufEmbarque != null)
                {
                    romaneioNF.IdUfEmbarque = ufEmbarque.IdUf;
                }
            }
            // The emission date is copied only when the request has one, so an existing date is
            // not cleared.
            if (geraRomaneio.DataEmissaoNf.HasValue)
            {
                romaneioNF.DataEmissao = geraRomaneio.DataEmissaoNf;
            }
        }
    }
}
