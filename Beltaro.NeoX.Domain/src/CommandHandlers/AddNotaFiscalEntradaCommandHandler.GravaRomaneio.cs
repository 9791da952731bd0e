/*
 * Creates a stock receipt record (romaneio) for an entry or exit invoice, and confirms an existing
 * one once its invoice status allows it. GeraRomaneioToRomaneio checks the request against the
 * branch, store, carrier and third-party lookups. If a romaneio already exists for the invoice, it
 * returns that one. Otherwise it saves the header and its invoice record through _context. It then
 * inserts the items and serial-number details as batched raw INSERT statements, reloading the
 * items from the database between steps. Item insertion also draws down linked purchase-order
 * items. Statuses and the header id must be settled before the items are written, because each
 * item copies them.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Integracao.Security.Abstraction.Interfaces;
using Beltaro.Integracao.Security.Autenticacao;
using Beltaro.Integracao.Security.Service.v3;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.ConfirmarRomaneioRecebimentoEntrada;
using Beltaro.NeoX.Domain.Abstraction.Models.ConsultaRegraPermissaoDescarga;
using Beltaro.NeoX.Domain.Abstraction.Models.EdocRegraTributariaProdutoPfj;
using Beltaro.NeoX.Domain.Abstraction.Models.GeraRomaneio;
using Beltaro.NeoX.Domain.Abstraction.Models.NotaFiscalEntradaItemRelacionado;
using Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;
using Beltaro.NeoX.Domain.Abstraction.Models.RomaneioItemRelacionado;
using Beltaro.NeoX.Domain.Abstraction.Models.RomaneioRegraTributaria;
using Beltaro.NeoX.Domain.Abstraction.Resources;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Infrastructure.EntityFramework.DTO;
using Beltaro.NeoX.Entity;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.Engine.Infrastructure.Abstraction.UnitOfWork;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using LjvLoja = Beltaro.NeoX.Entity.LjvLoja;
using System.Transactions;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public partial class AddNotaFiscalEntradaCommandHandler : ICommandHandler<AddNotaFiscalEntradaCommand, LnfNotaFiscalEntrada>
    {
        /// <summary>
        /// Only acts when the romaneio exists and its invoice record has status 8. It then stamps
        /// the movement date with the given value, or the current local time when none is passed,
        /// sets romaneio status 3 and document status 5, and saves. In every other case it returns
        /// without saving anything.
        /// </summary>
        private void ConfirmarRomaneioRecebimentoEntrada(long idStkRomaneio, DateTime? dataMovimentacaoEstoque = null)
        {
            // The Include loads the invoice record in the same query, so its status can be read
            // below.
            var romaneio = _stkRomaneiosQuery.ByIdStkRomaneio(idStkRomaneio)
                             .AsQueryable()
                             .Include(i => i.StkRomaneioNf)
                             .FirstOrDefault();

            if (romaneio is not null)
            {
                if (romaneio.StkRomaneioNf.LxStatusNfe == 8)
                {
                    romaneio.DataStkMov = dataMovimentacaoEstoque ?? DateTime.Now;
                    romaneio.LxStatusRomaneio = 3;
                    romaneio.LxStatusDocumento = 5;
                    _context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Validates in a fixed order: branch CNPJ, branch, store id, store, carrier, third party,
        /// depot, invoice id. Each check throws an AppException with its own message. The result
        /// always carries IdGeraRomaneioRetorno 1.
        /// </summary>
        private GeraRomaneioRetorno GeraRomaneioToRomaneio(GeraRomaneio geraRomaneio, int idBeltaro)
        {
            var geraRomaneioRetorno = new GeraRomaneioRetorno { IdGeraRomaneioRetorno = 1 };

            // When no carrier CNPJ is sent, this empty instance is what PreencheStkRomaneioNf
            // receives.
            TbcTransportadora transportadora = new();

            if (String.IsNullOrEmpty(geraRomaneio.CnpjFilialRomaneio))
                throw new AppException("CNPJ da filial não foi informado");

            var filial = _tbcFilialQuery.ByTbcPfjCnpjCpf(geraRomaneio.CnpjFilialRomaneio!).AsQueryable().FirstOrDefault();

            if (filial == null)
                throw new AppException("Não existe filial cadastrada para o CNPJ informado");

            if (geraRomaneio.IdLojaRomaneio == 0)
                throw new AppException("Id da loja não foi informado");


            // The store must belong to the branch found above. Its depot is loaded because its
            // code goes into the result.
            var loja = _ljvLojaQuery.ByIdFilialPfj(filial.IdFilialPfj)
                         .ByIdLoja(geraRomaneio.IdLojaRomaneio)
                         .AsQueryable()
                         .Include(i => i.IdStkDepositoNavigation)
                         .FirstOrDefault();

            if (loja == null)
                throw new AppException("Não existe loja cadastrada para o código informado");

            if (!string.IsNullOrEmpty(geraRomaneio.CnpjTansportadora))
            {
                // The null-forgiving operator only silences the compiler; a lookup miss is caught
                // by the check that follows.
                transportadora = _tbcTransportadoraQuery.ByTbcPfjCnpjCpf(geraRomaneio.CnpjTansportadora!).AsQueryable().FirstOrDefault()!;

                if (transportadora == null)
                    throw new AppException("Não existe transportadora cadastrada para o CNPJ informado");
            }

            // A third party is searched in TbcPfj first and in the CRM table second. isCrmPfj
            // records which table idPfjFornecedor came from. With no CPF/CNPJ given, the id stays
            // 0 and isCrmPfj stays false.
            var idPfjFornecedor = 0L;
            var isCrmPfj = false;

            // Stays null when the third party came from the CRM table, so such a third party can
            // never count as foreign below.
            TbcPfj? fornecedor = null;

            if (!string.IsNullOrEmpty(geraRomaneio.CpfCnpjTerceiro))
            {
                fornecedor = _pfjQuery.ByCnpjCpf(geraRomaneio.CpfCnpjTerceiro!).AsQueryable().FirstOrDefault();

                if (fornecedor == null)
                {
                    var fornecedorCRMPfj = _crmPfjQuery.ByCnpjCpf(geraRomaneio.CpfCnpjTerceiro!).AsQueryable().FirstOrDefault();

                    if (fornecedorCRMPfj == null)
                    {
                        throw new AppException("Não existe Terceiro cadastrado para o CNPJ informado.");
                    }

                    isCrmPfj = true;
                    idPfjFornecedor = fornecedorCRMPfj.IdCrmPfj;
                }
                else
                {
                    idPfjFornecedor = fornecedor.IdPfj;
                }
            }

            if (loja.IdStkDeposito == null)
                throw new AppException("Não existe Depósito para a Loja.");

            if (geraRomaneio.ExIdNotaFiscalEntrada == null && geraRomaneio.ExIdNotaFiscalSaida == null)
                throw new AppException("Não é permitido gerar romaneio sem EXIDNOTAFISCALENTRADA ou EXIDNOTAFISCALSAIDA preenchidos");

            long idNF;
            bool isSaida;
            // The exit invoice wins when both ids are present. For example, entry 10 and exit 20
            // give idNF 20 and isSaida true.
            if (geraRomaneio.ExIdNotaFiscalSaida != null)
            {
                idNF = geraRomaneio.ExIdNotaFiscalSaida!.Value;
                isSaida = true;
            }
            else
            {
                idNF = geraRomaneio.ExIdNotaFiscalEntrada!.Value;
                isSaida = false;
            }

            // RetornaRomaneioExistente may build a result from the romaneio already stored. If it
            // returns null, the duplicate is reported as an error.
            if (ExisteRomaneio(idNF, isSaida))
            {
                var ret = RetornaRomaneioExistente(filial, loja, idNF, isSaida, geraRomaneio);

                if (ret != null)
                    return ret;

                throw new AppException("Já existe um Romaneio para a nota");
            }

            // Any exception in this block, including the AppExceptions thrown inside it, falls
            // through to the catch. There a romaneio that exists for the invoice by then is
            // returned instead of the error.
            try
            {
                var romaneio = new StkRomaneio
                {
                    IdBeltaro = idBeltaro
                };

                PreencheStkRomaneio(romaneio, geraRomaneio, filial, loja);

                _context.StkRomaneios.Add(romaneio);
                // Marking the store and its depot as Unchanged keeps SaveChanges from inserting or
                // updating them, even though the new romaneio graph may reach them.
                _context.Entry(loja).State = EntityState.Unchanged;
                _context.Entry(loja.IdStkDepositoNavigation!).State = EntityState.Unchanged;

                // This save produces the generated IdStkRomaneio, which the invoice record and
                // every item need.
                _context.SaveChanges();


                StkRomaneioNf romaneioNf = new StkRomaneioNf();

                PreencheStkRomaneioNf(romaneioNf, geraRomaneio, filial, isCrmPfj, idPfjFornecedor, transportadora, romaneio.IdStkRomaneio);

                _context.StkRomaneioNfs.Add(romaneioNf);
                _context.SaveChanges();

                var isEXTerceiro = false;

                // Counts as a foreign third party only for emission type 1, with a supplier found
                // in TbcPfj whose state is "EX".
                if ((romaneioNf.LxTipoEmissao == 1) && (fornecedor != null) && (fornecedor.Uf == "EX"))
                {
                    isEXTerceiro = true;
                }

                // When the invoice record holds neither external id, both statuses start at 1.
                // Otherwise they are derived from the invoice status, with a missing status read
                // as 1.
                if ((romaneioNf.ExIdNotaFiscalEntrada == null) && (romaneioNf.ExIdNotaFiscalSaida == null))
                {
                    romaneio.LxStatusDocumento = 1;//Aguardando Recebimento
                    romaneio.LxStatusRomaneio = 1;//Aguardando Recebimento
                }
                else
                {
                    (var lxStatusDocumento, var lxStatusRomaneio) = RetornaSituacaoStatusRomaneio(romaneioNf.LxStatusNfe ?? (short)1, isEXTerceiro);
                    romaneio.LxStatusRomaneio = lxStatusRomaneio;
                    romaneio.LxStatusDocumento = lxStatusDocumento;
                }

                // A request with invoice status 18 overrides whatever was derived above. These
                // status changes are only written by the SaveChanges after the items.
                if (geraRomaneio.LxStatusNfe == 18)
                {
                    romaneio.LxStatusDocumento = 10;//Recusado
                    romaneio.LxStatusRomaneio = 2;//Cancelado
                }

                // The header and invoice record are already saved when this check runs, so the
                // throw lands in the catch below.
                if (geraRomaneio.GeraRomaneioItemLista.Any(f => f.IdSku == 0))
                {
                    throw new AppException("Existem itens na Nota Fiscal sem SKU informado.");
                }

                //#########################
                //PROCEDURE PRIMEIRA PARTE ATÉ ROMANEIO ITENS
                //#########################

                PreencheStkRomaneioItem(romaneio, geraRomaneio);

                //##########################
                // Se houverem Itens Relacionados dos Itens do Romaneio.
                var itensRomaneio = _stkRomaneioItemQuery.ByIdStkRomaneio(romaneio.IdStkRomaneio)
                    .AsQueryable()
                    .ToList();

                // The items are read back from the database because they were inserted with raw
                // SQL and are not tracked with their generated ids.
                PreencheStkRomaneioItemRelacao(geraRomaneio, itensRomaneio);

                //##########################
                // Se houver Detalhes dos Itens do Romaneio.
                itensRomaneio = _stkRomaneioItemQuery.ByIdStkRomaneio(romaneio.IdStkRomaneio)
                    .AsQueryable()
                    .ToList();

                // The list is read again because PreencheStkRomaneioDetalhe removes each matched
                // item from the list it is given.
                PreencheStkRomaneioDetalhe(geraRomaneio, itensRomaneio);

                //##########################
                itensRomaneio = _stkRomaneioItemQuery.ByIdStkRomaneio(romaneio.IdStkRomaneio)
                    .AsQueryable()
                    .ToList();

                // Attaching the fresh items and saving also persists the status changes made to
                // the header above.
                romaneio.StkRomaneioItems = itensRomaneio;
                _context.SaveChanges();

                #region GeraRomaneioRetornoItem

                geraRomaneioRetorno.CodDeposito = loja.IdStkDepositoNavigation!.CodDeposito;
                geraRomaneioRetorno.IdBeltaro = filial.IdBeltaro;
                geraRomaneioRetorno.IdStkDeposito = loja.IdStkDeposito;
                geraRomaneioRetorno.IdStkRomaneio = romaneio.IdStkRomaneio;
                geraRomaneioRetorno.LxStatusRomaneio = romaneio.LxStatusRomaneio;
                geraRomaneioRetorno.NumeroRomaneio = romaneio.NumeroRomaneio;
                geraRomaneioRetorno.GeraRomaneioRetornoItemLista = new List<GeraRomaneioRetornoItem>();
                var cont = 1;
                // Items are numbered from 1 in the order they were loaded. The unit value is the
                // line value divided by the quantity: a value of 30 with quantity 3 gives 10. A
                // null value or a quantity of 0 gives 0.
                foreach (StkRomaneioItem item in romaneio.StkRomaneioItems)
                {
                    geraRomaneioRetorno.GeraRomaneioRetornoItemLista.Add(new GeraRomaneioRetornoItem
                    {
                        IdGeraRomaneioRetorno = 1,
                        IdGeraRomaneioRetornoItem = cont,
                        IdSku = item.IdSku,
                        IdStkRomaneioItem = item.IdStkRomaneioItem,
                        IdLgePedidoItem = item.IdLgePedidoItem,
                        QtdeRomaneioItem = item.QtdeRomaneioItem,
                        ValorUnitario = ((item.ValorRomaneioItem != null) && (item.QtdeRomaneioItem > 0) ? item.ValorRomaneioItem / item.QtdeRomaneioItem : 0)
                    });
                    cont++;
                }
                #endregion

                return geraRomaneioRetorno;
            }
            catch
            {
                // Runs for any exception above. If no romaneio is found for the invoice, the
                // original exception is rethrown unchanged.
                var ret = RetornaRomaneioExistente(filial, loja, idNF, isSaida, geraRomaneio);
                if (ret != null)
                    return ret;
                else
                    throw;
            }
        }

        /// <summary>
        /// Handles only request lines that carry a serial number. Each one is matched to a saved
        /// item by SKU, quantity, value rounded to two decimals and returned quantity. A line
        /// without a match throws.
        /// </summary>
        private void PreencheStkRomaneioDetalhe(GeraRomaneio geraRomaneio, List<StkRomaneioItem> romaneioItens)
        {
            var romaneioItemRelacaoLista = new List<StkRomaneioDetalhe>();

            foreach (var itemGeraRomaneio in geraRomaneio.GeraRomaneioItemLista.Where(f => !string.IsNullOrEmpty(f.NumeroSerie)))
            {
                // The request value must be present on every serial-numbered line, since .Value is
                // read before comparing.
                var romaneioItem = romaneioItens.FirstOrDefault(f => f.IdSku == itemGeraRomaneio.IdSku
                                                                   && f.QtdeRomaneioItem == itemGeraRomaneio.QtdeRomaneioItem
                                                                   && f.ValorRomaneioItem == Math.Round(itemGeraRomaneio.ValorRomaneioItem!.Value, 2)
                                                                   && f.QtdeRomaneioItemRetornado == itemGeraRomaneio.QtdeRomaneioItemRetornado);

                if (romaneioItem == null)
                {
                    throw new AppException($"Não foi possível encontrar o Romaneio Item para o IdSku {itemGeraRomaneio.IdSku}.");
                }

                // Removing the matched item lets identical lines each claim their own row. For
                // example, two lines with SKU 5, quantity 1 and value 10.00, carrying serials A
                // and B, get the first and second saved item in turn.
                romaneioItens!.Remove(romaneioItem);

                var romaneioItemRelacao = new StkRomaneioDetalhe
                {
                    IdBeltaro = romaneioItem.IdBeltaro,
                    IdStkRomaneioItem = romaneioItem.IdStkRomaneioItem,
                    NumeroSerie = itemGeraRomaneio.NumeroSerie
                };
                // Only links the detail in memory; the row itself is written by the raw INSERT
                // below.
                romaneioItem.StkRomaneioDetalhe = romaneioItemRelacao;
                romaneioItemRelacaoLista.Add(romaneioItemRelacao);
            }

            var comandosPaginado = GetComandosStkRomaneioDetalhe(romaneioItemRelacaoLista);
            foreach (var comandoPaginado in comandosPaginado)
            {
                _context.Database.ExecuteSqlRaw(comandoPaginado);
            }
        }

        /// <summary>
        /// Builds one "(id, item id, 'serial')" row per detail. Single quotes in the serial are
        /// doubled, so O'1 becomes 'O''1'. The rows are then batched under the fixed INSERT header.
        /// </summary>
        private static List<string> GetComandosStkRomaneioDetalhe(List<StkRomaneioDetalhe> romaneioItemRelacaoLista)
        {
            var comandosPaginado = new List<string>();

            var comandoInsertFixo = "";
            var comando = "";

            foreach (var item in romaneioItemRelacaoLista)
            {
                comando = "(";
                comando += item.IdBeltaro.ToString();
                comando += ", " + item.IdStkRomaneioItem.ToString();
                comando += ", '" + item.NumeroSerie.ToString().Replace("'", "''") + "'";
                comando += ")";

                comandosPaginado.Add(comando);
            }

            comandoInsertFixo = "INSERT INTO [LX_STK].[STK_ROMANEIO_DETALHE]";
            comandoInsertFixo += "([ID_BELTARO]";
            comandoInsertFixo += ",[ID_STK_ROMANEIO_ITEM]";
            comandoInsertFixo += ",[NUMERO_SERIE])";
            comandoInsertFixo += "VALUES \n";

            return ExecutaComandosPaginados(comandosPaginado, comandoInsertFixo);
        }

        /// <summary>
        /// Only builds the statement texts; the callers execute them. Rows are grouped 1000 per
        /// statement, each group prefixed with comandoInsertFixo. For example, 2500 rows give 3
        /// passes of 1000, 1000 and 500 rows. For 2000 rows the third pass is empty and is dropped
        /// by the emptiness check. An empty list yields no statements.
        /// </summary>
        private static List<string> ExecutaComandosPaginados(List<string> listaComandos, string? comandoInsertFixo = null)
        {
            var comandosPaginado = new List<string>();
            var comandos = listaComandos;

            var tamanhoTranche = 1000;

            var strComandoInserir = "";
            var qtdItens = comandos.Count;
            // Integer division plus one can add a pass with no rows. The emptiness check inside
            // the loop skips it.
            var qtdeComandos = Convert.ToInt32(qtdItens / tamanhoTranche) + 1;

            if (qtdItens > 0)
            {
                for (int i = 0; i < qtdeComandos; i++)
                {

                    strComandoInserir = "";

                    for (int j = (i * tamanhoTranche); j < (i * tamanhoTranche) + tamanhoTranche; j++)
                    {

                        if (comandos.Count <= j)
                            break;

                        // The separator is only added between rows, so the first row of each batch
                        // follows the header directly.
                        if (strComandoInserir != "")
                        {
                            strComandoInserir += ", ";
                        }

                        strComandoInserir = strComandoInserir + comandos[j] + "\n ";
                    }

                    if (!String.IsNullOrEmpty(strComandoInserir))
                    {
                        comandosPaginado.Add(comandoInsertFixo + strComandoInserir);
                    }
                }
            }
            return comandosPaginado;
        }

        /// <summary>
        /// Builds one item per request line and copies status, movement date and depot from the
        /// header. For that reason it must run after the header statuses are set, and it needs
        /// romaneio.LjvLoja already loaded. Lines tied to a purchase order draw it down before all
        /// items are inserted together.
        /// </summary>
        private void PreencheStkRomaneioItem(StkRomaneio romaneio, GeraRomaneio geraRomaneio)
        {
            List<StkRomaneioItem> stkRomaneioItens = new List<StkRomaneioItem>();

            foreach (var item in geraRomaneio.GeraRomaneioItemLista)
            {
                StkRomaneioItem stkRomaneioItem = new StkRomaneioItem
                {
                    IdBeltaro = romaneio.IdBeltaro,
                    IdStkRomaneio = romaneio.IdStkRomaneio,
                    LxStatusRomaneio = romaneio.LxStatusRomaneio,
                    DataStkMov = romaneio.DataStkMov,
                    IdSku = item.IdSku,
                    IdStkDeposito = romaneio.LjvLoja!.IdStkDeposito.GetValueOrDefault(),
                    LxFatorStkMovQtde = item.LxFatorStkMovQtde,
                    LxFatorStkMovValor = item.LxFatorStkMovValor,
                    QtdeRomaneioItem = item.QtdeRomaneioItem,
                    ValorRomaneioItem = item.ValorRomaneioItem,
                    ValorCompoeMedio = item.ValorCompoeMedio,
                    ValorDescontoItem = item.ValorDescontoItem,
                    ValorAcrescimoItem = item.ValorAcrescimoItem,
                    QtdeRomaneioItemRetornado = item.QtdeRomaneioItemRetornado,
                    ValorAdicionalCmGerencial = item.ValorAdicionalCmGerencial
                };

                // A missing order number or 0 means the line is not tied to a purchase order.
                if (item.NumeroPedidoCompra != null && item.NumeroPedidoCompra != 0)
                {
                    if (item.IdLgePedidoItem != null)
                    {
                        // When the request names the order item directly, it is drawn down by id
                        // without a SKU lookup.
                        BaixarItemPedidoPorIdLgePedidoItem((int)item.IdLgePedidoItem, item.QtdeRomaneioItem);
                        stkRomaneioItem.IdLgePedidoItem = item.IdLgePedidoItem;
                    }
                    else
                    {
                        // Otherwise the order item is found by SKU. A null result leaves the item
                        // unlinked, and the miss is recorded on geraRomaneio.
                        var idLgePedidoItem = BaixarItemPedidoPorIdSku((int)item.NumeroPedidoCompra!, romaneio.IdFilialPfj, item.IdSku, item.QtdeRomaneioItem, geraRomaneio);

                        if (idLgePedidoItem != null)
                            stkRomaneioItem.IdLgePedidoItem = idLgePedidoItem;
                    }
                }

                stkRomaneioItens.Add(stkRomaneioItem);
            }


            // The INSERT runs right away, inside the same context, so the later queries by
            // IdStkRomaneio can read these rows.
            var comandosPaginado = GetComandosStkRomaneioItem(stkRomaneioItens);
            foreach (var comandoPaginado in comandosPaginado)
            {
                _context.Database.ExecuteSqlRaw(comandoPaginado);
            }
        }

        /// <summary>
        /// The value order in each row must match the column list in the header built below.
        /// Decimals use the current culture's text with commas turned into dots, so 12,5 becomes
        /// 12.5. Null values become NULL and the boolean becomes 1 or 0.
        /// </summary>
        private static List<string> GetComandosStkRomaneioItem(List<StkRomaneioItem> romaneioItemLista)
        {
            var comandosPaginado = new List<string>();

            var comandoInsertFixo = "";
            var comando = "";

            foreach (var item in romaneioItemLista)
            {
                comando = "(";
                comando += item.IdBeltaro.ToString();
                comando += ", " + item.IdStkRomaneio.ToString();
                comando += ", " + item.IdSku.ToString();
                comando += ", " + item.IdStkDeposito.ToString();
                comando += ", " + item.LxFatorStkMovQtde.ToString();
                comando += ", " + item.LxFatorStkMovValor.ToString();
                comando += ", " + (item.QtdeRomaneioItem == 0 ? "0" : item.QtdeRomaneioItem.ToString().Replace(",", "."));
                comando += ", " + (item.ValorCompoeMedio == null ? "NULL" : item.ValorCompoeMedio.ToString()!.Replace(",", "."));
                comando += ", " + (item.ValorRomaneioItem == null ? "NULL" : item.ValorRomaneioItem.ToString()!.Replace(",", "."));
                comando += ", " + (item.ValorDescontoItem == null ? "NULL" : item.ValorDescontoItem.ToString()!.Replace(",", "."));
                comando += ", " + (item.ValorAcrescimoItem == null ? "NULL" : item.ValorAcrescimoItem.ToString()!.Replace(",", "."));
                // PreencheStkRomaneioItem does not set these three ids, so they carry the entity's
                // defaults.
                comando += ", " + (item.IdStkCusto == null ? "NULL" : item.IdStkCusto.ToString());
                comando += ", " + (item.IdStkDepositoDestino == null ? "NULL" : item.IdStkDepositoDestino.ToString());
                comando += ", " + (item.IdStkRomaneioItemRelacionado == null ? "NULL" : item.IdStkRomaneioItemRelacionado.ToString());
                comando += ", " + (item.QtdeRomaneioItemRetornado == null ? "NULL" : item.QtdeRomaneioItemRetornado.ToString()!.Replace(",", "."));
                comando += ", " + (item.IdLgePedidoItem == null ? "NULL" : item.IdLgePedidoItem.ToString());
                comando += ", " + (item.LxStatusRomaneio == null ? "NULL" : item.LxStatusRomaneio.ToString());
                // The movement date is written as eight digits, year then month then day, in
                // quotes, and it must not be null.
                comando += ", '" + item.DataStkMov!.Value.ToString("yyyyMMdd") + "'";
                comando += ", " + (item.IndicaConsumoFinal ? "1" : "0");
                comando += ", " + (item.ValorAdicionalCmGerencial == 0 ? "0" : item.ValorAdicionalCmGerencial.ToString().Replace(",", "."));
                comando += ")";

                comandosPaginado.Add(comando);
            }


            comandoInsertFixo = "INSERT INTO [LX_STK].[STK_ROMANEIO_ITEM]";
            comandoInsertFixo += "([ID_BELTARO]";
            comandoInsertFixo += ",[ID_STK_ROMANEIO]";
            comandoInsertFixo += ",[ID_SKU]";
            comandoInsertFixo += ",[ID_STK_DEPOSITO]";
            comandoInsertFixo += ",[LX_FATOR_STK_MOV_QTDE]";
            comandoInsertFixo += ",[LX_FATOR_STK_MOV_VALOR]";
            comandoInsertFixo += ",[QTDE_ROMANEIO_ITEM]";
            comandoInsertFixo += ",[VALOR_COMPOE_MEDIO]";
            comandoInsertFixo += ",[VALOR_ROMANEIO_ITEM]";
            comandoInsertFixo += ",[VALOR_DESCONTO_ITEM]";
            comandoInsertFixo += ",[VALOR_ACRESCIMO_ITEM]";
            comandoInsertFixo += ",[ID_STK_CUSTO]";
            comandoInsertFixo += ",[ID_STK_DEPOSITO_DESTINO]";
            comandoInsertFixo += ",[ID_STK_ROMANEIO_ITEM_RELACIONADO]";
            comandoInsertFixo += ",[QTDE_ROMANEIO_ITEM_RETORNADO]";
            comandoInsertFixo += ",[ID_LGE_PEDIDO_ITEM]";
            comandoInsertFixo += ",[LX_STATUS_ROMANEIO]";
            comandoInsertFixo += ",[DATA_STK_MOV]";
            comandoInsertFixo += ",[INDICA_CONSUMO_FINAL]";
            comandoInsertFixo += ",[VALOR_ADICIONAL_CM_GERENCIAL])";
            comandoInsertFixo += "VALUES \n";

            return ExecutaComandosPaginados(comandosPaginado, comandoInsertFixo);
        }

        /// <summary>
        /// Loads the order by number and branch, then draws down the first item with a matching SKU
        /// and returns what BaixarItemPedido returns. A missing item is recorded on geraRomaneio
        /// rather than thrown, and null is returned. TentaEncerrarPedido runs whenever the order
        /// exists.
        /// </summary>
        public int? BaixarItemPedidoPorIdSku(int NumeroPedido, int IdFilial, int IdSku, decimal Qtde, GeraRomaneio geraRomaneio)
        {
            int? result = null;
            var pedido = GetPedidoByNumberBranch(NumeroPedido, IdFilial);

            if (pedido is not null)
            {
                var item = pedido.LgePedidoItems.FirstOrDefault(p => (p.IdSku == IdSku));
                if (item != null)
                {
                    result = BaixarItemPedido(item, Qtde);
                }
                else
                {
                    geraRomaneio.AdicionarErro($"Baixa do Pedido: Não foi possível encontrar o item ({IdSku.ToString()}) do pedido ({NumeroPedido}) por IdSku.");
                }

                TentaEncerrarPedido(pedido);
            }
            else
            {
                // The order number is left out of the message when it is 0 or negative.
                throw new AppException("Baixa do Pedido: Não foi possível encontrar o pedido " + (NumeroPedido > 0 ? NumeroPedido.ToString() : string.Empty) + ".");
            }

            return result;
        }
    }
}
