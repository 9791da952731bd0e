/*
 * Turns a parsed electronic invoice model (TEnviNFe) into the child records of an outgoing invoice
 * entity: line items with their fiscal lookups, billing with instalments, per-item weights, and,
 * through injected handlers, XML, payment and referenced-coupon records. The item builder also
 * writes flags and totals back onto the invoice header. The weight split works only on items
 * already attached to notaSaida.LnfNotaFiscalItemSaidas, and it overwrites the zero weights the
 * item builder sets. The XML, payment and coupon builders copy header values at call time, so
 * those values must be set first.
 */
using Beltaro.NeoX.Domain.Abstraction.Repositories;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Enumerators;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public partial class AddNotaFiscalSaidaCommandHandler :
        ICommandHandler<AddNotaFiscalSaidaCommand, LnfNotaFiscalSaida>
    {
        /// <summary>
        /// Adds up gross and net weight over every transport volume and splits each total equally
        /// across the items, rounded to three decimals. Only an over-allocation is corrected, on
        /// the last item. Example: net 2 over 3 items gives 0.667 each, which sums to 2.001, so the
        /// last item drops to 0.666. With 10 over 3 items each gets 3.333, and the 0.001 shortfall
        /// is left as is.
        /// </summary>
        private static LnfNotaFiscalSaida RatearPesoNF(LnfNotaFiscalSaida notaSaida, TEnviNFe nota)
        {
            // The chain NFe.infNFe.transp is read without null checks, so a missing transport
            // block throws here. A volume field that is present but not numeric makes
            // decimal.Parse throw.
            var volumes = nota.NFe.infNFe.transp.vol;
            var pesoBrutoNota = 0m;
            var pesoLiquidoNota = 0m;
            if (volumes != null && volumes.Length > 0)
            {
                foreach (var volume in volumes)
                {
                    if (!string.IsNullOrEmpty(volume.pesoB))
                        pesoBrutoNota += decimal.Parse(volume.pesoB);

                    if (!string.IsNullOrEmpty(volume.pesoL))
                        pesoLiquidoNota += decimal.Parse(volume.pesoL);
                }
            }

            if (notaSaida.LnfNotaFiscalItemSaidas != null && notaSaida.LnfNotaFiscalItemSaidas.Count > 0)
            {
                // If both totals are zero, the items keep the weights they already have.
                if (pesoBrutoNota > decimal.Zero || pesoLiquidoNota > decimal.Zero)
                {
                    foreach (var item in notaSaida.LnfNotaFiscalItemSaidas)
                    {
                        // Both weights are written even when only one total is positive, so the
                        // other becomes zero on every item.
                        item.PesoBruto = Math.Round(pesoBrutoNota / notaSaida.LnfNotaFiscalItemSaidas.Count, 3);
                        item.PesoLiquido = Math.Round(pesoLiquidoNota / notaSaida.LnfNotaFiscalItemSaidas.Count, 3);
                    }

                    var somaPesoLiquido =
                        notaSaida.LnfNotaFiscalItemSaidas.Sum(s => s.PesoLiquido.GetValueOrDefault());
                    if (somaPesoLiquido != pesoLiquidoNota)
                    {
                        var diferenca = somaPesoLiquido - pesoLiquidoNota;
                        // A negative difference, where the rounded shares add up to less than the
                        // total, is not adjusted.
                        if (diferenca > decimal.Zero)
                        {
                            var item = notaSaida.LnfNotaFiscalItemSaidas.Last();
                            item.PesoLiquido = item.PesoLiquido - diferenca;
                        }
                    }

                    var somaPesoBruto =
                        notaSaida.LnfNotaFiscalItemSaidas.Sum(s => s.PesoBruto.GetValueOrDefault());
                    if (somaPesoBruto != pesoBrutoNota)
                    {
                        var diferenca = somaPesoBruto - pesoBrutoNota;
                        if (diferenca > decimal.Zero)
                        {
                            var item = notaSaida.LnfNotaFiscalItemSaidas.Last();
                            item.PesoBruto = item.PesoBruto - diferenca;
                        }
                    }
                }
            }

            return notaSaida;
        }

        /// <summary>
        /// Sends the header's identifiers, status, authorization data and the full model to the XML
        /// handler, and returns the records it creates.
        /// </summary>
        private async Task<ICollection<LnfNotaFiscalXml>> CriaNotaFiscalXML(LnfNotaFiscalSaida notaSaida,
            TEnviNFe nota)
        {
            return await _nfXmlHandler.Handle(
                new AddNotaFiscalXmlCommand
                {
                    IdNotaFiscalSaida = notaSaida.IdNotaFiscalSaida,
                    LxStatusNfe = notaSaida.LxStatusNfe,
                    DataEnvio = notaSaida.DataEmissao,
                    ProtocoloAutorizacao = notaSaida.ProtocoloAutorizacao,
                    DataHoraAutorizacaoNfe = notaSaida.DataHoraAutorizacaoNfe,
                    NfNumero = notaSaida.NfNumero,
                    NfSerie = notaSaida.NfSerie,
                    NfDanfeChave = notaSaida.NfDanfeChave,
                    Nota = nota
                });
        }

        /// <summary>
        /// Passes the whole model and the header id to the payment handler, which works out the
        /// payment records from them.
        /// </summary>
        private async Task<ICollection<LnfNotaFiscalPagamento>> CriaNotaFiscalPagamento(LnfNotaFiscalSaida notaSaida,
            TEnviNFe nota)
        {
            return await _nfPgtoHandler
                .Handle(new AddNotaFiscalPagamentoCommand
                {
                    NotaFiscal = nota,
                    IdNotaFiscalSaida = notaSaida.IdNotaFiscalSaida
                });
        }
        /// <summary>
        /// The relation type is fixed to NfCupomFiscal. DataEmissao.Value throws
        /// InvalidOperationException when the header has no emission date.
        /// </summary>
        private async Task<ICollection<LnfNotaFiscalCupomReferenciado>> CriaNotaFiscalCupomReferenciado(
            LnfNotaFiscalSaida notaSaida,
            TEnviNFe nota)
        => await _nfCumpomRHandler
                .Handle(new AddNotaFiscalCupomReferenciadoCommand
                {
                    NotaFiscal = nota,
                    DataEmissaoCupom = notaSaida.DataEmissao.Value,
                    IdNotaSaida = notaSaida.IdNotaFiscalSaida,
                    LxTipoNfRelacao = TipoNfRelacao.NfCupomFiscal
                });

        /// <summary>
        /// Returns an empty list or a list with one billing record. A record is created when the
        /// cobr block has a fat, or when there is no fat but the header has NfNumero and at least
        /// one dup. Instalments parsed from dup are only attached when a record is created.
        /// </summary>
        private static ICollection<LnfNotaFiscalSaidaFatura> CriaNotaFiscalFatura(LnfNotaFiscalSaida notaSaida,
            TEnviNFe nota)
        {
            var notaSaidaFatura = new List<LnfNotaFiscalSaidaFatura>();
            var notaSaidaParcelas = new List<LnfNotaFiscalSaidaParcela>();
            var fatura = nota?.NFe?.infNFe?.cobr?.fat;
            var parcelas = nota?.NFe?.infNFe?.cobr?.dup;

            LnfNotaFiscalSaidaFatura? nsFatura = null;
            var valorOrig = 0m;

            if (fatura is not null)
            {
                nsFatura = new LnfNotaFiscalSaidaFatura
                {
                    IdDocumentoTipo = notaSaida.IdDocumentoTipo
                };

                // The record's value prefers vLiq, then vOrig, then zero. It is used only for the
                // fallback instalment below.
                valorOrig = !string.IsNullOrEmpty(fatura.vLiq)
                    ? decimal.Parse(fatura.vLiq)
                    : !string.IsNullOrEmpty(fatura.vOrig)
                        ? decimal.Parse(fatura.vOrig)
                        : decimal.Zero;
                nsFatura.NumeroFatura = fatura.nFat;
            }
            else if (notaSaida.NfNumero != null)
            {
                // With no fat, the invoice number becomes the billing number, and only when
                // duplicates exist.
                if (parcelas != null && parcelas.Length > 0)
                {
                    nsFatura = new LnfNotaFiscalSaidaFatura
                    {
                        IdDocumentoTipo = notaSaida.IdDocumentoTipo,
                        NumeroFatura = notaSaida.NfNumero.ToString()
                    };
                }
            }

            // Instalment codes start at "1" and follow the order of the dup elements.
            int i = 1;
            if (parcelas != null && parcelas.Length > 0)
            {
                foreach (var parcela in parcelas)
                {
                    // A missing dVenc falls back to the emission date. The DateTimeOffset parse
                    // accepts an offset in the text, and .DateTime keeps its clock time and drops
                    // the offset. vDup is parsed without an empty check, so it must be numeric.
                    var nsParcela = new LnfNotaFiscalSaidaParcela()
                    {
                        DataVencimento =
                            !string.IsNullOrEmpty(parcela.dVenc)
                                ? DateTimeOffset.Parse(parcela.dVenc).DateTime
                                : notaSaida.DataEmissao.Value,
                        ValorParcela = decimal.Parse(parcela.vDup),
                        CodParcela = i.ToString(),
                        IdBeltaro = notaSaida.IdBeltaro
                    };
                    i++;
                    notaSaidaParcelas.Add(nsParcela);
                }
            }

            // Read without null-conditionals, unlike the cobr lookups above, so the total block is
            // required even when there is no billing.
            var ICMSTot = nota.NFe.infNFe.total.ICMSTot;

            if (nsFatura is not null)
            {
                // With no dup, one instalment due on the emission date is made. Its value is the
                // fat value when positive, else ICMSTot.vNF, else zero. Example: vOrig "150.00",
                // no vLiq and no dup gives instalment "1" of 150.00.
                if (parcelas is null || parcelas.Length == 0)
                {
                    var nsParcela = new LnfNotaFiscalSaidaParcela()
                    {
                        DataVencimento = notaSaida.DataEmissao.Value,
                        ValorParcela = valorOrig > decimal.Zero
                            ? valorOrig
                            : !string.IsNullOrEmpty(ICMSTot.vNF)
                                ? decimal.Parse(ICMSTot.vNF)
                                : decimal.Zero,
                        CodParcela = i.ToString(),
                        IdBeltaro = notaSaida.IdBeltaro
                    };
                    notaSaidaParcelas.Add(nsParcela);
                }

                nsFatura.IdBeltaro = notaSaida.IdBeltaro;
                // Links the billing record to its header and instalments, so they are saved as one
                // graph.
                nsFatura.IdNotaFiscalSaidaNavigation = notaSaida;
                nsFatura.LnfNotaFiscalSaidaParcelas = notaSaidaParcelas;
                notaSaidaFatura.Add(nsFatura);
            }

            return notaSaidaFatura;
        }

        /// <summary>
        /// Builds one item per det element. It also sets IndicaConsumoFinal, ValorImpostoAgregado,
        /// ValorDescontoItem and possibly ValorDescontoNf on the header. Any unknown unit or
        /// undetermined origin throws and stops the whole build.
        /// </summary>
        private ICollection<LnfNotaFiscalItemSaida> CriaNotaFiscalItemSaida(LnfNotaFiscalSaida notaSaida,
            TEnviNFe nota)
        {
            var lista = new List<LnfNotaFiscalItemSaida>();
            var nfItens = nota.NFe.infNFe.det;
            var ide = nota.NFe.infNFe.ide;

            // Only when indFinal is both flagged as specified and parses to 1. Otherwise the value
            // is false.
            notaSaida.IndicaConsumoFinal =
                ide.indFinalSpecified && Int32.Parse(ide.indFinal) == 1;

            var destino = nota.NFe.infNFe.dest.enderDest;
            // "EX" is the state code the invoice standard uses for a foreign address, compared
            // without regard to case. dest and enderDest must be present.
            bool exterior = (destino.UF.ToUpper() == "EX");

            // The unit table is loaded once, before the loop, and not queried again per item.
            var unidadesMedida = _tbcUnidadeMedidasQuery.ListAll().AsQueryable().ToList();

            var numerosDi = new List<string>();
            var numerosAdi = new List<short>();
            var ufsDesembaraco = new List<string>();

            // Collects distinct import declaration numbers, distinct clearance states (both
            // UFDesemb and UFTerceiro go into one list) and addition numbers across all items.
            // Items with no DI are skipped.
            var DIs = nfItens.Select(i => i.prod.DI);
            foreach (var DI in DIs)
            {
                if (DI is not null)
                {
                    foreach (var di in DI)
                    {
                        if (!string.IsNullOrEmpty(di.nDI) && !numerosDi.Any(w => w.ToString() == di.nDI))
                            numerosDi.Add(di.nDI);

                        if (!string.IsNullOrEmpty(di.UFDesemb.ToString()) &&
                            !ufsDesembaraco.Any(w => w.ToString() == di.UFDesemb.ToString()))
                            ufsDesembaraco.Add(di.UFDesemb.ToString());

                        if (!string.IsNullOrEmpty(di.UFTerceiro.ToString()) &&
                            !ufsDesembaraco.Any(w => w.ToString() == di.UFTerceiro.ToString()))
                            ufsDesembaraco.Add(di.UFTerceiro.ToString());

                        if (di.adi != null)
                        {
                            foreach (var adi in di.adi.Select(i => i.nAdicao))
                            {
                                if (!string.IsNullOrEmpty(adi) && !numerosAdi.Any(w => w.ToString() == adi))
                                    numerosAdi.Add(Convert.ToInt16(adi));
                            }
                        }
                    }
                }
            }

            foreach (var nfItem in nfItens)
            {
                var nfProduto = nfItem.prod;

                var item = new LnfNotaFiscalItemSaida();
                item.LnfNotaFiscalSaida = notaSaida;
                item.IdBeltaro = notaSaida.IdBeltaro;
                item.ItemSequencia = Convert.ToInt32(nfItem.nItem);
                item.CodItemFiscal = nfProduto.cProd;
                item.DescItemFiscal = nfProduto.xProd;
                item.IndicaConsumoFinal = notaSaida.IndicaConsumoFinal;
                item.Gtin = nfProduto.cEAN;
                item.IndicaFinanceiro = true;

                // Any indTot other than "0" counts the item toward the invoice total.
                item.IndicaTotalNf = nfProduto.indTot.ToString() != "0";
                item.QtdeItem = decimal.Parse(nfProduto.qCom);
                item.ValorAcrescimoNf = decimal.Zero;
                item.ValorDescontoNf = decimal.Zero;
                item.ObsNotaFiscalItem = nfItem.infAdProd;
                item.ValorItem = decimal.Parse(nfProduto.vProd);
                item.ValorItemOriginal = decimal.Parse(nfProduto.vProd);
                // The "0" prefix turns a null or empty vOutro into 0. "12.50" becomes "012.50",
                // which parses to 12.50.
                item.ValorAcrescimoItem = decimal.Parse("0" + nfProduto.vOutro);
                item.ExIdItemFiscal =
                    _prdItemFiscalRepository.GetIdItemFiscal(nfProduto.cProd);
                // A foreign destination forces 100 whatever the tax origin says. Otherwise the
                // origin digit from the tax group gets "10" put in front, so "2" becomes 102.
                if (exterior)
                {
                    item.IdOrigemMercadoria = 100;
                }
                else
                {
                    var origem = ObterOrigem(nfItem.imposto);

                    if (item.IdOrigemMercadoria == 0 && !string.IsNullOrEmpty(origem))
                    {
                        item.IdOrigemMercadoria = byte.Parse("10" + origem);
                    }
                }

                // Reached with zero only when the destination is domestic and the tax group gives
                // no origin.
                if (item.IdOrigemMercadoria == 0)
                {
                    throw new Engine.AspNetCore.Middleware.Error.AppException(
                        "Não foi possível identificar a origem da mercadoria.");
                }

                if (!string.IsNullOrEmpty(nfProduto.CFOP))
                {
                    // Putting "1" in front makes "5102" into 15102, which still fits in a short.
                    item.IdCfop = short.Parse("1" + nfProduto.CFOP);
                }

                // Saída IdFinalidadeItem tem que ser igual a segunda parte do IdOperacaoFinalidade
                item.IdOperacaoFinalidade = notaSaida.IdOperacaoFinalidade;
                if (notaSaida.IdOperacaoFinalidade > 0)
                {
                    // Takes the fifth to seventh digits of the operation id, so 1234567 gives 567.
                    // The id needs at least seven digits, or Substring throws.
                    item.IdFinalidadeItem = short.Parse(Convert.ToString(notaSaida.IdOperacaoFinalidade).Substring(4, 3));
                }
                var codigoNcm = nfProduto.NCM;
                if (!string.IsNullOrEmpty(codigoNcm))
                {
                    // Takes the first classification for the NCM with an empty TIPI. If none is
                    // found, IdClassifFiscal is left unset without an error.
                    var classificacao = _lcfClassificacaoFiscalQuery
                        .ByNcm(codigoNcm)
                        .ByTipi("")
                        .AsQueryable()
                        .FirstOrDefault();

                    if (classificacao != null)
                    {
                        item.IdClassifFiscal = classificacao.IdClassifFiscal;
                    }
                }

                // UnidadeMedida
                // A unidade de medida deve existir na tabela TBC_UNIDADE_MEDIDA
                var unidadeMedida = nfProduto.uCom;

                // The unit symbol is trimmed and then compared exactly, so case matters. If the
                // table is empty, the check is skipped instead of failing.
                if (!string.IsNullOrEmpty(unidadeMedida) && unidadesMedida.Any())
                {
                    var unidadeMedidaNF = unidadesMedida.FirstOrDefault(w => w.SimboloUnidade.Trim() == unidadeMedida);
                    if (unidadeMedidaNF != null)
                    {
                        item.IdUnidadeMedida = unidadeMedidaNF.IdUnidadeMedida;
                    }
                    else
                    {
                        throw new Engine.AspNetCore.Middleware.Error.AppException(
                            $"A unidade de medida {unidadeMedida} não foi encontrada, verifique a tela de Cadastro de Unidades de Medida no ambiente Administrativo!");
                    }
                }

                // Cest
                // O CEST deve existir na tabela LCF_COD_ESPECIFICADOR_ST 
                if (!string.IsNullOrEmpty(nfProduto.CEST))
                {
                    // Unlike units, a CEST that is not in the table is not an error. The item
                    // simply gets no IdCest, scale flag or manufacturer CNPJ.
                    var codigoEspecificador = _lcfCodEspecificadorStQuery
                        .ByCod(nfProduto.CEST)
                        .AsQueryable()
                        .FirstOrDefault();
                    if (codigoEspecificador != null)
                    {
                        // A partir do CEST é possivel recuperar o IdCest
                        item.IdCest = codigoEspecificador.IdCest;

                        // When indEscala is not specified the item counts as relevant scale. When
                        // it is specified, only "S" counts.
                        item.IndicaProducaoEscalaRelevante =
                            !nfProduto.indEscalaSpecified || nfProduto.indEscala.ToString() == "S";

                        if (!string.IsNullOrEmpty(nfProduto.CNPJFab))
                        {
                            item.CnpjFabricante = nfProduto.CNPJFab;
                        }
                    }
                }

                if (!string.IsNullOrEmpty(nfProduto.cBenef))
                {
                    item.CodigoBeneficioFiscalUf = nfProduto.cBenef;
                }

                item.ValorImpostoApuracao = GetValorImpostoApuracao(nfItem);
                item.ValorImpostoAgregado = GetValorImpostoAgregado(nfItem);
                // Weights start at zero. RatearPesoNF later fills them from the transport volumes.
                item.PesoBruto = decimal.Zero;
                item.PesoLiquido = decimal.Zero;
                if (!string.IsNullOrEmpty(nfProduto.vFrete))
                {
                    item.ValorFrete = decimal.Parse(nfProduto.vFrete);
                }

                if (!string.IsNullOrEmpty(nfProduto.vDesc))
                {
                    item.ValorDescontoItem = decimal.Parse(nfProduto.vDesc);
                }

                if (!string.IsNullOrEmpty(nfProduto.vSeg))
                {
                    item.ValorSeguro = decimal.Parse(nfProduto.vSeg);
                }

                // The tax records are built from the item being filled in, so every field above is
                // set before this call.
                item.LnfNotaFiscalItemSaidaImpostos = CriaNotaFiscalItemSaidaImposto(item, nfItem);

                lista.Add(item);
            }

            // Sum over nullable decimals skips nulls, so only an empty or all-null list needs
            // GetValueOrDefault.
            notaSaida.ValorImpostoAgregado = lista.Sum(r => r.ValorImpostoAgregado).GetValueOrDefault(decimal.Zero);
            notaSaida.ValorDescontoItem = lista.Sum(r => r.ValorDescontoItem).GetValueOrDefault(decimal.Zero);
            var descontoTotal = !string.IsNullOrEmpty(nota.NFe.infNFe.total.ICMSTot.vDesc)
                ? decimal.Parse(nota.NFe.infNFe.total.ICMSTot.vDesc)
                : decimal.Zero;
            // The header-level discount is the part of ICMSTot.vDesc not already on the items.
            // Example: vDesc 30 and item discounts of 20 give ValorDescontoNf 10. If the items add
            // up to 30 or more, ValorDescontoNf is left unchanged.
            var diferencaDesconto = descontoTotal - notaSaida.ValorDescontoItem;
            if (diferencaDesconto > decimal.Zero)
            {
                notaSaida.ValorDescontoNf = diferencaDesconto;
            }

            return lista;
        }
    }
}
