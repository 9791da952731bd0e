/*
 * Builds the entry-invoice item entities from a parsed NF-e XML document and links them to
 * supplier purchase-order items. CriaNotaFiscalItemLista first collects, without duplicates, every
 * import declaration number, addition number and state code found in the items, and looks them all
 * up in one batch each. It then turns each XML item into an entity, calling helper builders for
 * traceability, taxes and import additions. Afterwards it may call BuscaPedidoFornecedorItens,
 * which fills order references on those same objects in place. Finally it writes the summed tax
 * and discount values back onto the invoice header it was given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Entity;
using Beltaro.Engine.AspNetCore.Middleware.Error;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public partial class AddNotaFiscalEntradaCommandHandler : Beltaro.Engine.Infrastructure.Abstraction.Handler.ICommandHandler<Beltaro.NeoX.Domain.Abstraction.Commands.AddNotaFiscalEntradaCommand, Beltaro.NeoX.Entity.LnfNotaFiscalEntrada>
    {
        /// <summary>
        /// Returns a new list, but also changes notaEntrada: it sets the header's aggregated tax,
        /// item discount and, in some cases, invoice-level discount. notaPropria treats null
        /// differently from false: only true takes the own-invoice branch, and only false runs the
        /// purchase-order lookup, so null does neither.
        /// </summary>
        private ICollection<LnfNotaFiscalItemEntrada> CriaNotaFiscalItemLista(LnfNotaFiscalEntrada notaEntrada, TEnviNFe nota, bool? notaPropria = false)
        {
            var lstNotaFiscalItemEntrada = new List<LnfNotaFiscalItemEntrada>();
            var itensProduto = nota.NFe.infNFe.det;
            var tideNota = nota.NFe.infNFe.ide;
            var destinatarioNota = nota.NFe.infNFe.dest;
            
            var idFinal = false;
            // idFinal stays false unless indFinal is exactly "1". An empty value leaves the
            // default in place.
            if (!string.IsNullOrEmpty(tideNota.indFinal.ToString()))
            {
                idFinal = tideNota.indFinal == "1";
            }

            // "EX" as the recipient's state marks a destination abroad. Together with notaPropria,
            // it picks which item-mapping branch runs below.
            var indicaDestinoExterior = destinatarioNota.enderDest.UF == "EX";

            // Buscar todas as unidades de medida da utilização pelos itens
            var unidadeMedidaAll = _tbcUnidadeMedidasQuery.ListAll().AsQueryable().ToList();

            // Listas auxiliares para busca das DI, ADI e UFS
            var dIs = new List<string>();
            var dIAdis = new List<short>();
            var ufs = new List<string>();

            // Pre-scan pass: gathers the keys so that each reference table is queried once for the
            // whole invoice, not once per item. The lists are then handed to the
            // import-declaration builder.
            foreach (var item in itensProduto.Select(i => i.prod))
            {
                if (item.DI != null)
                {
                    foreach (var di in item.DI)
                    {
                        // Duplicate declaration numbers across items are added only once. Empty
                        // numbers are skipped.
                        if (!string.IsNullOrEmpty(di.nDI) && !dIs.Any(w => w.ToString() == di.nDI))
                            dIs.Add(di.nDI);

                        // The clearance state and the third-party state go into the same list, so
                        // the state lookup covers both roles.
                        if (!string.IsNullOrEmpty(di.UFDesemb.ToString()) && !ufs.Any(w => w.ToString() == di.UFDesemb.ToString()))
                            ufs.Add(di.UFDesemb.ToString());

                        if (!string.IsNullOrEmpty(di.UFTerceiro.ToString()) && !ufs.Any(w => w.ToString() == di.UFTerceiro.ToString()))
                            ufs.Add(di.UFTerceiro.ToString());

                        // Addition numbers are kept as short values, so each must parse as a
                        // short. A non-numeric value throws here.
                        foreach (var adi in di.adi.Select(i => i.nAdicao))
                            if (!string.IsNullOrEmpty(adi) && !dIAdis.Any(w => w.ToString() == adi))
                                dIAdis.Add(short.Parse(adi));
                    }
                }
            }

            // Busca trazida para verificação dos códigos aduaneiros dos itens 
            var listaDeclaracaoImportacao = _lnfDiDeclaracaoImportacaosQuery.ByListDI(dIs).AsQueryable().ToList(); ;
            // These lookups run before the item loop and are loaded into memory, so the per-item
            // code below only filters them.
            var listaAdicoes = _lnfDiAdicaosQuery.ByListADI(dIAdis).AsQueryable().ToList();
            var listaUfs = _geoUnidadeFederacaoQuery.ByListUFs(ufs).AsQueryable().ToList();

            // Laço para varrer a lista de itens
            foreach (var det in itensProduto)
            {
                var itemProduto = det.prod;

                // ItemSequencia comes from the XML item number. A non-numeric nItem throws, and
                // the whole list is lost.
                var notaFiscalItemEntrada = new LnfNotaFiscalItemEntrada
                {
                    LnfNotaFiscalEntrada = notaEntrada,
                    ItemSequencia = int.Parse(det.nItem),
                    IdBeltaro = notaEntrada.IdBeltaro
                };

                // Branch for exports and own invoices: the item keeps the sender's fiscal code and
                // description, and it inherits the header's operation purpose.
                if (indicaDestinoExterior || (notaPropria.HasValue && notaPropria.Value)) // Além do destino exterior, tem que ser um devolução própria
                {
                    notaFiscalItemEntrada.CodItemFiscal = itemProduto.cProd;
                    notaFiscalItemEntrada.DescItemFiscal = itemProduto.xProd;
                    notaFiscalItemEntrada.IdOperacaoFinalidade = notaEntrada.IdOperacaoFinalidade;

                    if (notaEntrada.IdOperacaoFinalidade.HasValue)
                        notaFiscalItemEntrada.IdFinalidadeItem = short.Parse(notaEntrada.IdOperacaoFinalidade.ToString().Substring(4, 3));

                    //Campo Origem Mercadoria deve ser preenchido com o valor 100 - Origem Estrangeira
                    notaFiscalItemEntrada.IdOrigemMercadoria = 100;

                    // Solicitação para inputar o CFOP de entrada junto ao da saída
                    if (!string.IsNullOrEmpty(itemProduto.CFOP))
                        notaFiscalItemEntrada.IdCfopEntrada = short.Parse("1" + itemProduto.CFOP);
                }
                else
                {
                    // Outside that branch the fiscal code and description are left empty. The
                    // sender's CFOP is kept in CfopSaidaRecebimento instead.
                    notaFiscalItemEntrada.CodItemFiscal = String.Empty;
                    notaFiscalItemEntrada.DescItemFiscal = String.Empty;

                    // Solicitação para inputar o CFOP de entrada junto ao da saída
                    if (!string.IsNullOrEmpty(itemProduto.CFOP))
                    {
                        notaFiscalItemEntrada.IdCfopEntrada = short.Parse("1" + itemProduto.CFOP);
                        notaFiscalItemEntrada.CfopSaidaRecebimento = itemProduto.CFOP;
                    }
                }

                notaFiscalItemEntrada.IndicaConsumoFinal = idFinal;
                notaFiscalItemEntrada.RefFornecedor = itemProduto.cProd;
                notaFiscalItemEntrada.DescRefFornecedor = itemProduto.xProd;
                notaFiscalItemEntrada.Gtin = itemProduto.cEAN;
                notaFiscalItemEntrada.IndicaFinanceiro = true; // Fixo
                // Only an explicit "0" leaves the item out of the invoice total. A missing value
                // counts as included.
                notaFiscalItemEntrada.IndicaTotalNf = (itemProduto.indTot != "0");
                notaFiscalItemEntrada.QtdeItem = decimal.Parse(itemProduto.qCom);
                notaFiscalItemEntrada.ValorAcrescimoNf = 0;

                // Resetar os descontos para inserir somente se houver valor
                notaFiscalItemEntrada.ValorDescontoNf = 0;

                notaFiscalItemEntrada.ObsNotaFiscalItem = det.infAdProd ?? "";
                notaFiscalItemEntrada.ValorItem = decimal.Parse(itemProduto.vProd);
                notaFiscalItemEntrada.ValorItemOriginal = decimal.Parse(itemProduto.vProd);

                // The "0" prefix turns an empty or null vOutro into "0". For example, "12.50"
                // becomes "012.50", which is 12.50. The value comes from the invoice-level ICMS
                // total, so every item gets the same amount.
                notaFiscalItemEntrada.ValorAcrescimoItem = decimal.Parse("0" + nota.NFe.infNFe.total.ICMSTot.vOutro);
                notaFiscalItemEntrada.ExIdItemFiscal = _prdItemFiscalRepository.GetIdItemFiscal(itemProduto.cProd);

                string ncm = itemProduto.NCM;
                if (!string.IsNullOrEmpty(ncm))
                {
                    // When the NCM matches several classifications, the first one returned is
                    // used. With no match, IdClassifFiscal is left unset.
                    var classFiscal = _lcfClassificacaoFiscalQuery.ByNcm(ncm).ByTipi("").AsQueryable().FirstOrDefault();
                    if (classFiscal != null)
                        notaFiscalItemEntrada.IdClassifFiscal = classFiscal.IdClassifFiscal;
                }

                string unidadeMedida = itemProduto.uCom;
                // The unit check runs only when the item has a unit and the unit table is not
                // empty. With an empty table, units are not validated at all.
                if (!string.IsNullOrEmpty(unidadeMedida) && (unidadeMedidaAll != null && unidadeMedidaAll.Count > 0))
                {
                    // Only the stored symbol is trimmed, so the XML unit must match it exactly,
                    // including case and any surrounding spaces.
                    var tbcUnidadeMedida = unidadeMedidaAll.FirstOrDefault(w => w.SimboloUnidade.Trim() == unidadeMedida);
                    if (tbcUnidadeMedida != null)
                    {
                        notaFiscalItemEntrada.IdUnidadeMedida = tbcUnidadeMedida.IdUnidadeMedida;
                    }
                    else
                    {
                        // A single unknown unit stops the whole invoice with a message pointing
                        // the user to the unit registration screen.
                        throw new AppException($"A unidade de medida {unidadeMedida} não foi encontrada, verifique a tela de Cadastro de Unidades de Medida no ambiente Administrativo!");
                    }
                }

                // Codigo Especificador ST - 970-00
                if (!string.IsNullOrEmpty(itemProduto.CEST))
                {
                    var est = _lcfCodEspecificadorStQuery.ByCod(itemProduto.CEST).AsQueryable().FirstOrDefault();
                    if (est != null)
                    {
                        notaFiscalItemEntrada.IdCest = est.IdCest;

                        // Grupo de Produção em Escala Relevante
                        notaFiscalItemEntrada.IndicaProducaoEscalaRelevante = string.IsNullOrEmpty(itemProduto.indEscala) || itemProduto.indEscala == "S";

                        if (!string.IsNullOrEmpty(itemProduto.CNPJFab))
                            notaFiscalItemEntrada.CnpjFabricante = itemProduto.CNPJFab;
                    }
                }

                // The traceability, tax and import-addition helpers get the item entity under
                // construction, so the child rows they create can refer back to it.
                notaFiscalItemEntrada.LnfNotaFiscalItemRastros = CriaNotaFiscalItemRastro(notaFiscalItemEntrada, itemProduto.rastro);

                // Valores de Impostos Item
                notaFiscalItemEntrada.ValorImpostoApuracao = GetValorImpostoApuracao(det);
                // These per-item values are summed into the invoice header after the loop.
                notaFiscalItemEntrada.ValorImpostoAgregado = GetValorImpostoAgregado(det);

                // Valores Peso
                notaFiscalItemEntrada.PesoBruto = 0;
                notaFiscalItemEntrada.PesoLiquido = 0;

                // Frete
                string vFrete = itemProduto.vFrete;
                // Freight, discount and insurance are set only when present. Otherwise they keep
                // whatever value the entity starts with.
                if (!string.IsNullOrEmpty(vFrete))
                    notaFiscalItemEntrada.ValorFrete = decimal.Parse(vFrete);

                // Desconto
                string vDesc = itemProduto.vDesc;
                if (!string.IsNullOrEmpty(vDesc))
                    notaFiscalItemEntrada.ValorDescontoItem = decimal.Parse(vDesc);

                // Seguro
                string vSeg = itemProduto.vSeg;
                if (!string.IsNullOrEmpty(vSeg))
                    notaFiscalItemEntrada.ValorSeguro = decimal.Parse(vSeg);

                notaFiscalItemEntrada.NumeroPedido = itemProduto.xPed;
                notaFiscalItemEntrada.NumeroPedidoItem = itemProduto.nItemPed;
                notaFiscalItemEntrada.LnfNotaFiscalItemEntradaImpostos = CriaNotaFiscalItemEntradaImposto(notaFiscalItemEntrada, det);

                // Declaração de Importação
                if (itemProduto.DI != null)
                    notaFiscalItemEntrada.LnfNotaFiscalItemEntradaAdicaoItems = NotaFiscalItemEntradaDeclaracaoImportacao(notaFiscalItemEntrada, det, notaEntrada.IdPfjEmissor, notaEntrada.IdPfjDestinatario.Value, listaDeclaracaoImportacao, listaAdicoes, listaUfs);

                lstNotaFiscalItemEntrada.Add(notaFiscalItemEntrada);
            }

            // The purchase-order search runs only when notaPropria is explicitly false.
            if (notaPropria == false) // Pesquisa dos Codigos de Pedido de Compras
                lstNotaFiscalItemEntrada = BuscaPedidoFornecedorItens(lstNotaFiscalItemEntrada);

            //Somatório do Impostos e Descontos
            notaEntrada.ValorImpostoAgregado = lstNotaFiscalItemEntrada.Sum(r => r.ValorImpostoAgregado) ?? 0;
            // The summed item discounts are needed first, to work out any leftover discount at
            // invoice level below.
            notaEntrada.ValorDescontoItem = lstNotaFiscalItemEntrada.Sum(r => r.ValorDescontoItem) ?? 0;

            //Desconto total da NF Cabeçalho
            decimal? vlrDesconto = !string.IsNullOrEmpty(nota.NFe.infNFe.total.ICMSTot.vDesc) ? decimal.Parse(nota.NFe.infNFe.total.ICMSTot.vDesc) : 0;

            //Seta somente se a diferença dos de desconto for maior que zero
            var valorDescontoNf = (vlrDesconto - notaEntrada.ValorDescontoItem);
            // The invoice-level discount is the part of the header discount not already spread
            // over items. For example, a header vDesc of 30 with item discounts totalling 20 gives
            // 10. If the item discounts reach 30 or more, ValorDescontoNf is left untouched.
            if (valorDescontoNf > 0)
                notaEntrada.ValorDescontoNf = valorDescontoNf;

            return lstNotaFiscalItemEntrada;
        }
    
        /// <summary>
        /// Changes the given items in place and returns the same list. Items with neither an order
        /// number nor an order-item number are skipped.
        /// </summary>
        private List<LnfNotaFiscalItemEntrada> BuscaPedidoFornecedorItens(List<LnfNotaFiscalItemEntrada> itens)
        {
            //Busca os itens que preciso buscar o pedido de compras
            var itensProcura = itens.Where(w => !string.IsNullOrEmpty(w.NumeroPedido) || !string.IsNullOrEmpty(w.NumeroPedidoItem));

            foreach (var itemNF in itensProcura)
            {
                // Any failure inside a lookup, including int.Parse on an empty or non-numeric
                // NumeroPedido, is turned into a single "supplier order not found" AppException.
                // That aborts the whole process.
                try
                {
                    if (!string.IsNullOrEmpty(itemNF.NumeroPedidoItem)) // Tem código Item do Pedido
                    {
                        // With an order-item number, the match is on order number, item number and
                        // the recipient branch's CNPJ. The first row found is used.
                        var pedidoItem = _lgePedidoItemQuery.ByNumPedidoFornecedor(int.Parse(itemNF.NumeroPedido))
                                                           .ByNumItemFornecedor(itemNF.NumeroPedidoItem)
                                                           .ByFilialCnpj(itemNF.LnfNotaFiscalEntrada.CnpjDestinatario)
                                                           .AsQueryable()
                                                           .Include(i => i.IdLgePedidoNavigation)
                                                           .Select(s => new { s.IdLgePedidoItem, s.IdBeltaro, IdLoja = s.IdLgePedidoNavigation.IdLoja }).FirstOrDefault();

                        if (pedidoItem != null)
                        {
                            itemNF.ExIdLgePedidoItem = pedidoItem.IdLgePedidoItem;
                            itemNF.ExIdBeltaroPedidoItem = pedidoItem.IdBeltaro;
                            // The store id is written to the shared invoice header, so when
                            // several items match, the last match decides the header's store.
                            itemNF.LnfNotaFiscalEntrada.ExIdLoja = pedidoItem.IdLoja;
                        }
                    }
                    else // Sem código Item do Pedido
                    {
                        // Without an order-item number, the match uses the item's fiscal code or
                        // its supplier reference instead. In the non-own-invoice branch the fiscal
                        // code was set to empty, so the supplier reference is the useful key
                        // there.
                        var pedidoItem = _lgePedidoItemQuery.ByNumPedidoFornecedor(int.Parse(itemNF.NumeroPedido))
                                                           .ByCodItemFiscalOuReferenciaFornecedor(itemNF.CodItemFiscal, itemNF.RefFornecedor)
                                                           .ByFilialCnpj(itemNF.LnfNotaFiscalEntrada.CnpjDestinatario)
                                                           .AsQueryable()
                                                           .Include(i => i.IdLgePedidoNavigation)
                                                           .Include(i => i.IdSkuNavigation)
                                                           .Select(s => new { CodSku = s.IdSkuNavigation.CodSku, s.NumItemFornecedor, s.IdLgePedidoItem, s.IdBeltaro, IdLoja = s.IdLgePedidoNavigation.IdLoja }).FirstOrDefault();

                        if (pedidoItem != null)
                        {
                            // The order-item number found in the order fills the gap left by the
                            // invoice, so the item ends up with the same references as in the
                            // first branch.
                            itemNF.NumeroPedidoItem = pedidoItem.NumItemFornecedor; // Carregar o código Pedido Item Fornecedor caso a NF não tenha
                            itemNF.ExIdLgePedidoItem = pedidoItem.IdLgePedidoItem; // Carregar o IdLgePedidoItem com o valor encontrado
                            itemNF.ExIdBeltaroPedidoItem = pedidoItem.IdBeltaro;
                            itemNF.LnfNotaFiscalEntrada.ExIdLoja = pedidoItem.IdLoja;
                        }
                    }
                }
                catch
                {
                    throw new AppException("Não foi possível encontrar o pedido do fornecedor!");
                }
            }
            return itens;
        }
    }
}
