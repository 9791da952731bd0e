/*
 * Registers an incoming NF-e as an entry note. ExecuteAsync unpacks the command and hands
 * everything to AdicionaNotaFiscalEntradaAsync, which builds one shared notaEntrada object and
 * changes it step by step. A note that is not the company's own only gets a manifestation step,
 * then is added. An own note goes through these steps in order: items are built from each det,
 * cost centres are resolved for traced items from a parent note, totals and discounts are
 * reconciled, romaneios are saved in a transaction across three contexts, and the access key links
 * it to original notes. Final adjustments run and the note is added.
 */
using AutoMapper;
using Beltaro.Engine.Infrastructure.Abstraction.Contexts;
using Beltaro.Engine.Infrastructure.Abstraction.Exceptions.Context;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;
using Beltaro.NeoX.Domain.Abstraction.Validations;
using Beltaro.NeoX.Domain.Helpers;
using Beltaro.NeoX.Domain.Services;
using Beltaro.NeoX.Entity;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Xml;
using TFrete = Beltaro.NeoX.Domain.Abstraction.Models.CTe.TFrete;
using TInfCte = Beltaro.NeoX.Domain.Abstraction.Models.CTe.TInfCte;
using TInfCteComp = Beltaro.NeoX.Domain.Abstraction.Models.CTe.TInfCteComp;
using TMontagem = Beltaro.NeoX.Domain.Abstraction.Models.CTe.TMontagem;
using Vinculos = Beltaro.NeoX.Domain.Abstraction.Models.CTe.Vinculos;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public partial class AddNotaFiscalEntradaCommandHandler : ICommandHandler<AddNotaFiscalEntradaCommand, LnfNotaFiscalEntrada>
    {
        /// <summary>
        /// Copies each field of the command's NotaFiscalEntrada into a local and returns the task
        /// from AdicionaNotaFiscalEntradaAsync without awaiting it. Any exception from that method
        /// therefore reaches the caller through the returned task.
        /// </summary>
        public Task<LnfNotaFiscalEntrada> ExecuteAsync(AddNotaFiscalEntradaCommand xmlAddNotaFiscalEntradaCommand)
        {
            TEnviNFe nota = xmlAddNotaFiscalEntradaCommand.NotaFiscalEntrada.Xml;
            int idBeltaro = xmlAddNotaFiscalEntradaCommand.NotaFiscalEntrada.IdBeltaro;
            bool? notaPropria = xmlAddNotaFiscalEntradaCommand.NotaFiscalEntrada.NotaPropria;
            bool xmlIntegro = xmlAddNotaFiscalEntradaCommand.NotaFiscalEntrada.XmlIntegro;
            short? lxorigemnf = xmlAddNotaFiscalEntradaCommand.NotaFiscalEntrada.Origem;
            long? idNotaMid = xmlAddNotaFiscalEntradaCommand.NotaFiscalEntrada.NotaMid;
            bool indicaGera = xmlAddNotaFiscalEntradaCommand.NotaFiscalEntrada.IndicaGeraAutomatico;

            return AdicionaNotaFiscalEntradaAsync(idBeltaro, nota, notaPropria, xmlIntegro, lxorigemnf, idNotaMid, indicaGera);
        }

        /// <summary>
        /// Returns the entity that the repository's Add gives back, with the in-memory item list
        /// attached to it. Exceptions of type ContextException stop the whole process when a group,
        /// culture or cost centre cannot be resolved.
        /// </summary>
        private async Task<LnfNotaFiscalEntrada> AdicionaNotaFiscalEntradaAsync(int idBeltaro, TEnviNFe nota, bool? notaPropria, bool xmlIntegro, short? lxorigemnf, long? idNotaMid, bool indicaGera)
        {
            // Only the first NFe of the batch is read, so an empty NFe array fails here before any
            // other work is done.
            TNFeInfNFe infNFe = nota.NFe[0].InfNFe;
            TNFeInfNFeIde nfeIde = infNFe.Ide;
            TNFeInfNFeEmit nfeEmit = infNFe.Emit;
            TNFeInfNFeTransp nfeTransp = infNFe.Transp;
            bool apenasManifestacao = false;

            // The initialised note decides the branch below. An IdLnfNotafiscalEntrada of 0 means
            // no stored entry was found for it. Its IdNotaFiscalEntradaDestino, CodigoCenario and
            // LcfTipoOperacao are also read later in the item loop.
            var notaEntrada = await _InicializaAsync(idBeltaro, notaPropria, nfeIde, nfeEmit, lxorigemnf, indicaGera, xmlIntegro);

            // notaPropria must have a value, because .Value throws on null. When it is false, none
            // of the item, romaneio or key logic below runs.
            if (!notaPropria.Value)
            {
                //Indica que a nota deve ser manifestada
                if (notaEntrada.IdLnfNotafiscalEntrada == 0l)
                {
                    // The manifestation handler is created directly rather than resolved. Its
                    // result is ignored, and execution falls through to the add at the end of this
                    // branch.
                    AddNotaFiscalEntradaManifestacaoDestinatarioCommand commandManifestacao = new AddNotaFiscalEntradaManifestacaoDestinatarioCommand() { NotaFiscal = nota };
                    await new AddNotaFiscalEntradaManifestacaoDestinatarioCommandHandler().ExecuteAsync(commandManifestacao);
                }
                else
                {

                    // Only origin 11 copies the manifestation code onto an entry that is already
                    // stored.
                    if (lxorigemnf == 11)
                    {
                        // Single throws when ObsCont has no "MANIFESTACAO" entry or has more than
                        // one. When InfAdic or ObsCont is null, the code becomes null instead.
                        notaEntrada.CodigoManifestacaoDestinatario = nota.NFe[0].InfNFe.InfAdic?.ObsCont?.Single(i => i.XCampo == "MANIFESTACAO").XTexto;

                        // The stored row is updated in a separate context of its own, so this
                        // change is saved independently of the Add below.
                        using (var garantiaContext = LnfDependencyInjection.ServiceProvider.GetService(typeof(LnfContext)) as LnfContext)
                        {
                            var lnfNotaFiscalEntradaRepository = new LnfNotaFiscalEntradaRepository(garantiaContext);
                            // Only CodigoManifestacaoDestinatario is changed on the loaded row.
                            // The other fields of that row keep their stored values.
                            var _lnfNotaFiscalEntrada = lnfNotaFiscalEntradaRepository.GetById(notaEntrada.IdLnfNotafiscalEntrada);

                            _lnfNotaFiscalEntrada.CodigoManifestacaoDestinatario = notaEntrada.CodigoManifestacaoDestinatario;

                            lnfNotaFiscalEntradaRepository.Save();
                            await lnfNotaFiscalEntradaRepository.SaveChangesAsync();
                        }
                    }
                }

                // In this branch the flag is always cleared, whatever indicaGera the command
                // carried.
                notaEntrada.IndicaGeraAutomatico = false;
                var repository = new LnfNotaFiscalEntradaRepository();

                var notaAdicionada = repository.Add(notaEntrada);
                // The item collection is copied from the in-memory note onto the returned entity,
                // so the caller sees the items that were built here.
                notaAdicionada.LnfNotaFiscalItemEntradas = notaEntrada.LnfNotaFiscalItemEntradas;
                return notaAdicionada;

            }

            // These XML PIS and COFINS totals are kept for
            // CalculaImpostoPenalizacaoPisCofinsAsync. Its result is later passed to
            // AcertaNotaVinculadaAsync.
            decimal? valorPis = infNFe.Total.IcmsTot.VPis;
            decimal? valorCofins = infNFe.Total.IcmsTot.VCofins;

            notaEntrada.XmlIntegro = xmlIntegro;
            //Ao adicionar uma NF/CTE de entrada primeiro é adicionado o nfItemEntrada, caso seja desordenado será ajustado no final do processo

            XmlDocument xmlVolatile = new XmlDocument();
            XmlNode xmlNode;

            bool entradaExistente = notaEntrada.IdLnfNotafiscalEntrada != 0l;

            // Preenche NotaFiscalItemEntrada e as Referências.
            foreach (var item in infNFe.Det)
            {
                // Each det becomes one item. The item is linked to the note in both directions
                // before any romaneio checks, because the checks below read fields of both the
                // item and the note.
                var itemEntrada = await PreencheItemNotaAsync(item, lxorigemnf);

                itemEntrada.LnfNotafiscalEntrada = notaEntrada;

                notaEntrada.LnfNotaFiscalItemEntradas.Add(itemEntrada);

                // Import details are filled only for the importation origin.
                if (lxorigemnf == (short)LxorigemnfEnum.Importacao)
                {
                    BuscaInformacoesImportacao(item, itemEntrada);
                }

                // Foi decidido utilizar o romaneio informado na NF de entrada do fornecedor (originária), ao invés de recuperar
                // do lojista. Isso já implica que a informação de romaneio na NF de entrada do lojista será desconsiderada.
                var grupoProdutoRastreado3 = itemEntrada.LnfNotaFiscalItemEntradaRomaneios
                    .Any(w => !string.IsNullOrEmpty(w.RastreabilidadeRomaneio) && w.RastreabilidadeRomaneio.Length >= 3 && w.RastreabilidadeRomaneio.Substring(0, 3) == "230");

                // An item counts as traced when any of its romaneios has a RastreabilidadeRomaneio
                // starting with "230" or "531". For example, "5310007" matches, while "53" or null
                // does not, because of the length and null guards.
                var grupoProdutoRastreado5 = itemEntrada.LnfNotaFiscalItemEntradaRomaneios
                        .Any(w => !string.IsNullOrEmpty(w.RastreabilidadeRomaneio) && w.RastreabilidadeRomaneio.Length >= 3 && w.RastreabilidadeRomaneio.Substring(0, 3) == "531");

                if (grupoProdutoRastreado3 || grupoProdutoRastreado5)
                {
                    var glpRastreado = true;
                    string codDivisaoReforma;

                    var codigoCenario = notaEntrada.CodigoCenario;
                    // A null Flag12 is treated as true before it is passed to the division lookup.
                    var flagOficinaDivisao = itemEntrada.GrupoProdutoCategoria.Flag12 ?? true;

                    // Verificar se é uma entrada referente a ENTREGA TECNICA
                    if (notaEntrada.LxOrigemNf == (short)LxorigemnfEnum.NfNativaNeoX && notaEntrada.LcfTipoOperacao.Sigla == "RBT" && notaEntrada.LnfNotaFiscalMotivoMovimento == null)
                    {
                        // A native note with sigla "RBT" and no movement reason is sent to the
                        // division lookup as not traced.
                        glpRastreado = false;
                    }

                    // The reform division code is stored on the item only when the lookup returns
                    // a non-empty string. Otherwise the item's existing CodigoReforma is kept.
                    codDivisaoReforma = await _ObtemCodDivReformaAsync(notaEntrada, codigoCenario, flagOficinaDivisao, glpRastreado);

                    // Pegar o centro de custo pelo romaneio na nota pai
                    if (!string.IsNullOrEmpty(codDivisaoReforma))
                    {
                        itemEntrada.CodigoReforma = codDivisaoReforma;
                    }
                    // Para pegar a cultura analitica precisa ter num romaneio
                    if (IsEntradaRifidFull(itemEntrada))
                    {
                        // The parent lookup uses the IdNotaFiscalEntradaDestino set at
                        // initialisation. The later key-based lookup assigns this field only after
                        // the whole item loop has finished.
                        itemEntrada.TodoProdutoRastreado = true;
                        if (notaEntrada.IdNotaFiscalEntradaDestino.HasValue)
                        {
                            long? idNotaEntradaPai = notaEntrada.IdNotaFiscalEntradaDestino;

                            // Takes the first item of the parent note, with no ordering, together
                            // with its product group category and romaneios, which the lines below
                            // read.
                            var itemNotaEntradaPai = await _notaFiscalItemEntradaRepository
                                .Where(nf => nf.IdLnfNotafiscalEntrada == idNotaEntradaPai)
                                .Include(w => w.ExGrupoProduto.ExCategoriaGrupoProduto)
                                .Include(w => w.LnfNotaFiscalItemEntradaRomaneios)
                                .FirstOrDefaultAsync();


                            // The parent item must have at least one romaneio with a SKU.
                            // Otherwise the exception in the else branch names this note's number.
                            if (itemNotaEntradaPai != null && (itemNotaEntradaPai.LnfNotaFiscalItemEntradaRomaneios != null && itemNotaEntradaPai.LnfNotaFiscalItemEntradaRomaneios.Any(f => f.ExIdSku != null)))
                            {


                                string codCentroCusto;
                                string flagGrupoProdNatInfante;
                                short? codigoFixoNivel2;
                                long? idCulturaAnalitica = null;
                                string mensagemCodigoCentroCusto;

                                // A missing FlagNatureza anywhere along the chain defaults the
                                // nature flag to "1", which selects the non-"2" case for level 17.
                                if (!string.IsNullOrEmpty(itemNotaEntradaPai.ExGrupoProduto?.ExCategoriaGrupoProduto?.FlagNatureza?.ToString()))
                                {
                                    flagGrupoProdNatInfante = itemNotaEntradaPai.ExGrupoProduto.ExCategoriaGrupoProduto.FlagNatureza.ToString();
                                }
                                else
                                {
                                    flagGrupoProdNatInfante = "1";
                                }
                                // A null LxCodigoFixoNivel turns into an empty string through
                                // ToString, so a category without a level always throws here.
                                if (string.IsNullOrEmpty(itemNotaEntradaPai.ExGrupoProduto.ExCategoriaGrupoProduto.LxCodigoFixoNivel.ToString()))
                                {
                                    throw new ContextException($"O Grupo de Produto: {itemNotaEntradaPai.ExGrupoProduto.ExCategoriaGrupoProduto.CodigoGrupoProduto} está sem o Codigo de Divisão configurado, por favor entrar em contato com o responsavel.");
                                }
                                else
                                {
                                    codigoFixoNivel2 = itemNotaEntradaPai.ExGrupoProduto.ExCategoriaGrupoProduto.LxCodigoFixoNivel;
                                }

                                // The cost-centre code comes from the level and a flag. Level 52
                                // gives "52" when FlagModa is true and "53" otherwise. Level 17
                                // gives "37" for nature "2" and "17" otherwise. Level 21 gives
                                // "77" when FlagManutencao is true and "21" otherwise. Any other
                                // level uses its own number, so level 30 gives "30".
                                if (codigoFixoNivel2 == 52)
                                {
                                    if (itemNotaEntradaPai.ExGrupoProduto.ExCategoriaGrupoProduto.FlagModa.GetValueOrDefault() == true)
                                    {
                                        codCentroCusto = "52";
                                    }
                                    else
                                    {
                                        codCentroCusto = "53";
                                    }

                                    mensagemCodigoCentroCusto = "que possui códigos de divisão 2, codigos estes disponiveis mais os códigos 52 ou 53";
                                }
                                else if (codigoFixoNivel2 == 17)
                                {
                                    if (flagGrupoProdNatInfante == "2")
                                    {
                                        codCentroCusto = "37";
                                    }
                                    else
                                    {
                                        codCentroCusto = "17";
                                    }

                                    mensagemCodigoCentroCusto = "que possui códigos de divisão 17, divisões estas disponiveis mais o código 17 ou 37";
                                }
                                else if (codigoFixoNivel2 == 21)
                                {
                                    if (itemNotaEntradaPai.ExGrupoProduto.ExCategoriaGrupoProduto.FlagManutencao == true)
                                    {
                                        codCentroCusto = "77";
                                    }
                                    else
                                    {
                                        codCentroCusto = "21";
                                    }

                                    mensagemCodigoCentroCusto = "que possui códigos de divisão 21, divisões estas disponiveis mais o código 21 ou 77";
                                }
                                else
                                {
                                    codCentroCusto = codigoFixoNivel2.ToString();
                                    mensagemCodigoCentroCusto = "que possui códigos de divisão " + codCentroCusto;
                                }

                                // The culture is read from the first parent romaneio that has a
                                // SKU. The guard above guarantees that such a romaneio exists, but
                                // its ExIdCultura must also be set for .Value below.
                                var culturaPai = itemNotaEntradaPai.LnfNotaFiscalItemEntradaRomaneios.FirstOrDefault(w => w.ExIdSku != null).ExIdCultura;

                                idCulturaAnalitica = await _cultivaService.GetCulturaAnaliticaAsync(culturaPai.Value);

                                // A null analytic culture stops the process. Every lookup in both
                                // branches below depends on it.
                                if (idCulturaAnalitica == null)
                                {
                                    throw new ContextException("A Cultura analitica não foi encontrada, favor entrar em contato com o responsavel");
                                }
                                else
                                {
                                    // Without romaneio generation, each romaneio is resolved on
                                    // its own. First the lookup is by analytic culture and
                                    // cost-centre code. If that fails, it is by the commercial
                                    // division with the analytic culture, then with the culture
                                    // returned for group level 0. Whichever match is found sets
                                    // the centre and the analytic culture.
                                    if (!notaEntrada.GeraRomaneio.GetValueOrDefault())
                                    {
                                        foreach (var item1 in itemEntrada.LnfNotaFiscalItemEntradaRomaneios)
                                        {
                                            var centroCCMarcas = await _stkMarcasService.GetCentroCustoByCulturaAsync(idCulturaAnalitica.GetValueOrDefault(), codCentroCusto, false, true);

                                            if (centroCCMarcas != null)
                                            {
                                                item1.ExIdCentroCusto = centroCCMarcas.IdCentroCusto;
                                                item1.ExIdCultura = idCulturaAnalitica;
                                            }
                                            else
                                            {
                                                // The division fallback needs a commercial division
                                                // for the code. Without one, the process throws at
                                                // once with the division in the message.
                                                var idDivisao = await _cultivaService.GetDivisaoComercialAsync(codCentroCusto);

                                                if (idDivisao != null)
                                                {
                                                    var idCulturaPai = await _cultivaService.GetCulturaByGrpNvl1Async(0);
                                                    // idCulturaTodos is derived from the culture
                                                    // returned for group level 0. It is used only as the
                                                    // last fallback, after the analytic culture fails
                                                    // for this division.
                                                    var idCulturaTodos = await _cultivaService.GetCulturaAnaliticaAsync(idCulturaPai.GetValueOrDefault());

                                                    var centroCC = await _stkMarcasService.GetCentroCustoByDivisaoAsync(idCulturaAnalitica.GetValueOrDefault(), idDivisao.IdDivisaoComercial);

                                                    if (centroCC != null)
                                                    {
                                                        item1.ExIdCentroCusto = centroCC.IdCentroCusto;
                                                        item1.ExIdCultura = idCulturaAnalitica;
                                                    }
                                                    else
                                                    {
                                                        var centroCCTodosCultDivisao = await _stkMarcasService.GetCentroCustoByDivisaoAsync(idCulturaTodos.GetValueOrDefault(), idDivisao.IdDivisaoComercial);

                                                        if (centroCCTodosCultDivisao != null)
                                                        {
                                                            item1.ExIdCentroCusto = centroCCTodosCultDivisao.IdCentroCusto;
                                                            item1.ExIdCultura = idCulturaAnalitica;
                                                        }
                                                        else
                                                        {
                                                            // This is reached only when all three lookups return
                                                            // null for this romaneio. The message takes its
                                                            // culture from the parent's last romaneio.
                                                            throw new ContextException($"Não existe centro de custo no contexto da cultura: { itemNotaEntradaPai.LnfNotaFiscalItemEntradaRomaneios.Last().ExIdCultura} e divisão: { codCentroCusto } atrelado a essa cultura , favor verifique e entre em contato com o responsável.");
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    throw new ContextException($"Não existe centro de custo atrelado a essa divisão: { codCentroCusto }, favor verifique e entre em contato com o responsável.");
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With romaneio generation, the culture comes from the
                                        // item's own category rather than from the parent. One
                                        // division-based centre found here is applied to every
                                        // romaneio of the item.
                                        var divisaoEntradaRomaneio = itemEntrada.GrupoProdutoCategoria;
                                        var idCultura = await _cultivaService.GetCulturaAnaliticaAsync(divisaoEntradaRomaneio.LxIdCultura.GetValueOrDefault());

                                        // The commercial division is looked up by the same code
                                        // chosen from the parent's level, so the item's own
                                        // category supplies only the culture.
                                        var divisaoComercialPai = await _cultivaService.GetDivisaoComercialAsync(codCentroCusto);

                                        var centroCusto = await _stkMarcasService.GetCentroCustoByDivisaoAsync(idCultura.GetValueOrDefault(), divisaoComercialPai.IdDivisaoComercial);
                                        if (centroCusto != null)
                                        {
                                            foreach (var item2 in itemEntrada.LnfNotaFiscalItemEntradaRomaneios)
                                            {
                                                item2.ExIdCentroCusto = centroCusto.IdCentroCusto;
                                                item2.ExIdCultura = idCultura;
                                            }
                                        }
                                        else
                                        {
                                            // When no division-based centre exists, each romaneio
                                            // falls back to the lookup by the parent's analytic
                                            // culture and code. The first miss throws.
                                            foreach (var item3 in itemEntrada.LnfNotaFiscalItemEntradaRomaneios)
                                            {
                                                var centroCCMarcas = await _stkMarcasService.GetCentroCustoByCulturaAsync(idCulturaAnalitica.GetValueOrDefault(), codCentroCusto, false, true);

                                                if (centroCCMarcas != null)
                                                {
                                                    item3.ExIdCentroCusto = centroCCMarcas.IdCentroCusto;
                                                    item3.ExIdCultura = idCulturaAnalitica;
                                                }
                                                else
                                                {
                                                    throw new ContextException($"Centro de custo não cadastrado atrelado a cultura: { divisaoEntradaRomaneio.ExCultura.NomeCultura }, e a divisão: { codCentroCusto }  , favor entrar em contato com o responsavel.");
                                                }
                                            }
                                        }
                                    }
                                }


                            }
                            else
                            {
                                throw new ContextException(System.String.Format("A NF: {0} não tem item com romaneio informado.", notaEntrada.NumeroNotaFiscal));
                            }
                        }
                    }

                }

                // A non-integral XML gets a minimal det fragment rebuilt around the item's
                // description, so xProd can be queried by namespace. Escape keeps characters such
                // as "&" or "<" in the description from breaking the fragment.
                if (!xmlIntegro)
                {
                    xmlVolatile.InnerXml = $"<det xmlns=\"{NFeManager.XMLNS}\" nItem=\"{item.NItem}\"><prod><xProd>{System.Security.SecurityElement.Escape(item.Prod.XProd)}</xProd></prod></det>";
                    xmlNode = xmlVolatile.DocumentElement;
                    XmlNamespaceManager ns = new XmlNamespaceManager(xmlVolatile.NameTable);
                    ns.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");
                    XmlNode prodNode = xmlNode.SelectSingleNode("nfe:prod", ns);
                    XmlNode xProdNode = prodNode?.SelectSingleNode("nfe:xProd", ns);
                    // Esta divisão é para decompor os atributos referente ao último zeramento de estoque
                    if (xProdNode != null && (xProdNode.InnerText.IndexOf("LASTINV", StringComparison.OrdinalIgnoreCase) >= 0 || (itemEntrada.LxIdCodigoMovimento != null && itemEntrada.LxIdCodigoMovimento.Value == 412)))
                    {
                        itemEntrada.AuxLastInv = LnfNotaFiscalItemEntradaAdicional.AuxLastInv(xProdNode.InnerText);
                    }
                }
            }

            // The flag is true only when a payment group exists and its TPag equals Item01. A
            // missing Pag leaves it false.
            notaEntrada.IndicaLiquidSeleflex = infNFe.Pag != null ? (infNFe.Pag.TPag == TPag.Item01 ? true : false) : false;

            if (lxorigemnf != null && lxorigemnf == (short)LxorigemnfEnum.NfNativaNeoX)
            {
                if (notaEntrada.IndicaLiquidSeleflex)
                {
                    var pedidoVendaFin = infNFe.Det.FirstOrDefault(w => w.Prod.XProd.Contains("Pedido #"));

                    if (pedidoVendaFin != null)
                    {
                        // Removes "Pedido #" and parses what remains, so "Pedido #12345" gives
                        // 12345. Any other text left in the description makes long.Parse throw.
                        notaEntrada.NumeroPedidoVendaFin = long.Parse(pedidoVendaFin.Prod.XProd.Replace("Pedido #", ""));
                    }
                }
            }

            // Duplicates are filled from the Cobr group after all items exist on the note.
            PreencheDuplicatas(notaEntrada, infNFe.Cobr);

            // Quando se tratar de uma nota de conclusão (CF/CFAT/VDOP/VFF), a importância real da mercadoria nas entradas da 21 é a do
            // campo vPag na nota, legado da country

            if (lxorigemnf == (short)LxorigemnfEnum.Lnfp && notaEntrada.LnfNotaFiscalTipo == "E" && (notaEntrada.LcfTipoOperacao.Sigla == "CF" || notaEntrada.LcfTipoOperacao.Sigla == "CFAT" || notaEntrada.LcfTipoOperacao.Sigla == "VDOP" || notaEntrada.LcfTipoOperacao.Sigla == "VFF")
                && decimal.Equals(0, notaEntrada.ValorImportanciaTotalMercadorias))
            {
                // Applied only when the current total is exactly zero, so a non-zero value set at
                // initialisation is kept.
                notaEntrada.ValorImportanciaTotalMercadorias = (decimal)infNFe.Total.IcmsTot.VProd;
            }

            // Obtem o id da nota afim de usar apenas o int na impressão de etiquetas.
            int.TryParse(infNFe.Id.Substring(infNFe.Id.Length - 9), NumberStyles.Any, CultureInfo.CurrentCulture, out int idNf);
            // The last nine characters of the note Id are parsed, so an Id ending in "000123456"
            // gives 123456. If parsing fails, TryParse leaves 0. An Id shorter than nine
            // characters makes Substring throw.
            notaEntrada.IdNf = idNf;

            // Discount reconciliation and the "APTOVENDA" romaneio apply only to warehouse
            // establishments, and only when the note has at least one item.
            if (notaEntrada.LnfNotaFiscalItemEntradas!=null && notaEntrada.LnfNotaFiscalItemEntradas.Any() && EntradaAlmoxarifado(notaEntrada.ExEstabelecimento.CodigoEstabelecimento))
            {
                // Every item must have ValorTotalDesconto, or .Value throws. When the items' sum
                // differs from the header, the header is replaced, and the difference is added to
                // the invoice total. For example, with a header of 10, an item sum of 15 and a
                // total of 100, the total becomes 105.
                decimal valorTotalDesconto = notaEntrada.LnfNotaFiscalItemEntradas.Sum(w => w.ValorTotalDesconto.Value);

                if (valorTotalDesconto != notaEntrada.ValorTotalDesconto.Value)
                {
                    notaEntrada.ValorTotalNotaFiscal = notaEntrada.ValorTotalNotaFiscal + (valorTotalDesconto - notaEntrada.ValorTotalDesconto.Value);
                    notaEntrada.ValorTotalDesconto = valorTotalDesconto;
                }

                // The list is created first so that Add cannot hit a null collection.
                if (notaEntrada.LnfNotaFiscalItemEntradaRomaneios == null)
                {
                    notaEntrada.LnfNotaFiscalItemEntradaRomaneios = new List<LnfNotaFiscalItemEntradaRomaneio>();
                }

                // This check differs from the per-item one of the same name. It looks for "531"
                // anywhere in each item's audit trail text, not for a romaneio prefix.
                var grupoProdutoRastreado5 = notaEntrada
                    .LnfNotaFiscalItemEntradas
                    .Any(w => w.TrilhaAuditoriaAlteracoes.Contains("531"));

                if (grupoProdutoRastreado5)
                {
                    // Only one note-level romaneio with code "APTOVENDA" is added, however many
                    // items match.
                    notaEntrada.LnfNotaFiscalItemEntradaRomaneios.Add(new LnfNotaFiscalItemEntradaRomaneio()
                    {
                        CodigoItemRomaneio = "APTOVENDA",
                        Status = "A",
                        TipoEan = "A"
                    });
                }
            }

            // A integração não inclui conhecimento de transporte.
            if (lxorigemnf != (short)LxorigemnfEnum.IntegracaoCTe && nfeTransp.ModFrete == TModFrete.Item0)
            {
                // Referenced coupons are filled only when the note is not a CT-e integration and
                // ModFrete is Item0.
                var repositoryConRef = new LnfNotaFiscalEntradaRepository();

                notaEntrada.LnfNotaFiscalCupomReferenciados = await PreencheCupomReferenciadoNotaFiscalAsync(notaEntrada, infNFe.Dest, repositoryConRef);
            }

            // Import references are set again here, after all items and duplicates exist.
            await _ReferenciaNovamenteImportacaoAsync(infNFe, notaEntrada);

            decimal calculaImposto = await CalculaImpostoPenalizacaoPisCofinsAsync(notaEntrada, valorPis, valorCofins);
            List<LnfNotaFiscalItemEntradaRomaneio> lista1 = new List<Entity.LnfNotaFiscalItemEntradaRomaneio>();
            List<LnfNotaFiscalItemEntradaRomaneio> lista2 = new List<Entity.LnfNotaFiscalItemEntradaRomaneio>();
            // GeraRomaneio must have a value here, because .Value throws on null. The item loop
            // above only reads it through GetValueOrDefault.
            if (!notaEntrada.GeraRomaneio.Value)
            {
                //Feito exclusivamente para esse processo, pois vamos utilizar os idSku do romaneio na nota, quando não possuir romaneio.

                #region Busca idSkuMedicao

                lista2 = notaEntrada.LnfNotaFiscalItemEntradas.Where(w => w.LnfNotaFiscalItemEntradaRomaneios != null && w.LnfNotaFiscalItemEntradaRomaneios.Any(f => f.ExIdSku != null)).SelectMany(i => i.LnfNotaFiscalItemEntradaRomaneios).ToList();

                // lista2 only decides whether the measurement-SKU lookup runs. It is not used
                // after this check.
                if (lista2.Count() > 0)
                {
                    foreach (var entradaItem in notaEntrada.LnfNotaFiscalItemEntradas)
                        if (entradaItem.LnfNotaFiscalItemEntradaRomaneios != null)
                            foreach (var romaneio in entradaItem.LnfNotaFiscalItemEntradaRomaneios)
                                if (romaneio.ExIdSku != null)
                                {
                                    // A fresh grade context is opened and disposed for every
                                    // romaneio that has a SKU, so the lookups share no tracked
                                    // state.
                                    using (var exGradeEngineContext = LnfDependencyInjection.ServiceProvider.GetService(typeof(ExGradeEngineContext)) as ExGradeEngineContext)
                                    {
                                        var skuRepository = new ExSkuRepository(exGradeEngineContext);
                                        var exSku = skuRepository.GetById(romaneio.ExIdSku.Value);

                                        if (exSku != null && (exSku.ExCurvaCor != null && exSku.ExSkuEstoques != null && exSku.ExCurvaCor.ExGrade != null && exSku.ExSkuEstoques.Count > 0))
                                            foreach (var skuEstoque in exSku.ExSkuEstoques)
                                            {
                                                // A stock entry matches when it has the same colour
                                                // curve as the SKU and its size is the first grade
                                                // size marked FlagMedicao. If no size is marked, the
                                                // comparison is against null and no entry is picked.
                                                if (skuEstoque != null && skuEstoque.ExIdCurvaCor == exSku.ExIdCurvaCor &&
                                                    skuEstoque.ExSkuTamanhoEstoque != null && skuEstoque.ExSkuTamanhoEstoque.IdGradeTamanho == exSku.ExCurvaCor.ExGrade.ExSkuTamanhoEstoques.FirstOrDefault(f => f.FlagMedicao == true)?.IdGradeTamanho)
                                                {
                                                    romaneio.ExIdSkuMedicao = skuEstoque.ExIdSku;
                                                    // The first matching stock entry wins. Its SKU
                                                    // becomes the measurement SKU of the romaneio.
                                                    break;
                                                }
                                            }
                                    }
                                }
                }

                #endregion

                #region AdicionaRomaneio

                // The list holds every romaneio of any item that has at least one SKU-bearing
                // romaneio. An item with romaneios [SKU 5, no SKU] contributes both entries.
                lista1 = notaEntrada.LnfNotaFiscalItemEntradas.Where(w => w.LnfNotaFiscalItemEntradaRomaneios != null && w.LnfNotaFiscalItemEntradaRomaneios.Any(f => f.ExIdSku != null)).ToList().SelectMany(i => i.LnfNotaFiscalItemEntradaRomaneios).ToList();

                // The three new contexts are grouped in one transaction manager. AddRomaneiosAsync
                // runs first, then Save, then CommitAsync, so the romaneios are committed before
                // the note itself is added at the end.
                using (GerenciadorTransacao gerenciadorTransacao = new GerenciadorTransacao(new DbContext[] { new LnfContext(), new ExGradeEngineContext(), new StkMarcasContext() }))
                {
                    await NotaFiscalEntradaService.AddRomaneiosAsync(lista1);
                    
                    gerenciadorTransacao.Save();
                    await gerenciadorTransacao.CommitAsync();
                }

                #endregion

            }
            // If QrCodNFeStr or InfNFeSupl is null, the key is taken from the end of the invoice
            // id instead.
            var manifestacao = nota.InfNFeSupl?.QrCodNFeStr?.IndexOf("p=");

            string chave;
            // When the QR string contains "p=", the key is the 44 characters after it. When the
            // string has no "p=", the key is the 44 characters after the first "|". If neither is
            // present, IndexOf returns -1, so this starts at 0. Fewer than 44 remaining characters
            // make Substring throw.
            if (manifestacao >= 0)
            {
                chave = nota.InfNFeSupl.QrCodNFeStr.Substring(nota.InfNFeSupl.QrCodNFeStr.IndexOf("p=") + 2, 44);
            }
            else if (manifestacao == null)
            {
                // The last 44 characters of the Id form the key, for example the digits after a
                // leading prefix.
                chave = infNFe.Id.Substring(infNFe.Id.Length - 44);
            }
            else
            {
                chave = nota.InfNFeSupl.QrCodNFeStr.Substring(nota.InfNFeSupl.QrCodNFeStr.IndexOf("|") + 1, 44);
            }

            var chaveNota = chave;

            using (var garantiaContext = LnfDependencyInjection.ServiceProvider.GetService(typeof(LnfContext)) as LnfContext)
            {

                var lnfNotaFiscalSaidaRepository = new LnfNotaFiscalSaidaRepository(garantiaContext);
                var lnfNotaFiscalEntradaRepository = new LnfNotaFiscalEntradaRepository(garantiaContext);

                // Candidates are entry notes with this key that have no original of their own, and
                // exit notes with this key that have no parent.
                var notasEntradaOriginal = lnfNotaFiscalEntradaRepository.Where(nf => nf.ChaveAcesso == chaveNota && nf.IdNotaFiscalEntradaOriginal == null).ToList();
                var notasSaidaOriginal = lnfNotaFiscalSaidaRepository.Where(nf => nf.ChaveAcesso == chaveNota && nf.IdNotaFiscalSaidaPai == null).ToList();

                // A match on either side turns this note into one linked to an original. It
                // receives the operation type and scenario for TIPO_OPERACAO_ORIGINAL, and its own
                // number as both referenced and own number.
                if (notasEntradaOriginal.Count > 0 || notasSaidaOriginal.Count > 0)
                {
                    // Recupera o tipo de operação utilizada na nota de devolução de garantia.
                    LcfTipoOperacao tipoOpDevolucao = lcfTipoOperacaoRepository.Where(tip => tip.Sigla == TIPO_OPERACAO_ORIGINAL).FirstOrDefault();

                    // From each candidate list, the note with the highest
                    // IdLojaSequencialDocumentoCliente is picked. For exits numbered 3 and 7, the
                    // one numbered 7 wins. An empty list gives 0, so a match found only among
                    // exits sets the original entry id to 0.
                    notaEntrada.IdNotaFiscalEntradaOriginal = notasEntradaOriginal.OrderByDescending(nf => nf.IdLojaSequencialDocumentoCliente).FirstOrDefault() == null ? 0 : notasEntradaOriginal.OrderByDescending(nf => nf.IdLojaSequencialDocumentoCliente).FirstOrDefault()?.IdLnfNotafiscalEntrada;//Localiza o id da nota original
                    notaEntrada.ExIdOrganizacional2Pai = notasSaidaOriginal.OrderByDescending(nf => nf.IdLojaSequencialDocumentoCliente).FirstOrDefault() == null ? 0 : notasSaidaOriginal.OrderByDescending(nf => nf.IdLojaSequencialDocumentoCliente).FirstOrDefault()?.ExIdOrganizacional2; //Localiza o id do cliente na nota original
                    // The destination id is filled with the id of the chosen exit note, not of an
                    // entry note.
                    notaEntrada.IdNotaFiscalEntradaDestino = notasSaidaOriginal.OrderByDescending(nf => nf.IdLojaSequencialDocumentoCliente).FirstOrDefault() == null ? 0 : notasSaidaOriginal.OrderByDescending(nf => nf.IdLojaSequencialDocumentoCliente).FirstOrDefault()?.IdLnfNotafiscalSaida;//Localiza o id da nota de saída da nota original
                    notaEntrada.CodigoCenario = tipoOpDevolucao.CodigoCenario; //Devolução de garantia é FATURAMENTO
                    notaEntrada.NumeroNotaFiscalReferenciada = notaEntrada.NumeroNotaFiscal;
                    notaEntrada.NumeroNotaFiscalPropria = notaEntrada.NumeroNotaFiscal;

                    notaEntrada.LcfTipoOperacao = tipoOpDevolucao;
                }
            }


            // Nota não foi encontrada como Original

            if (notaEntrada.IdNotaFiscalEntradaOriginal == null)
                notaEntrada.IdNotaFiscalEntradaOriginal = 0;

            //Caso a nota entrada estiver nula
            if (notaEntrada.ExIdOrganizacional2Pai == null)
                notaEntrada.ExIdOrganizacional2Pai = 0;

            //Caso a nota entrada estiver nula
            if (notaEntrada.IdNotaFiscalEntradaDestino == null)
                notaEntrada.IdNotaFiscalEntradaDestino = 0;

            //Caso a nota entrada estiver nula
            if (lxorigemnf == (short)LxorigemnfEnum.Lnfp && notaEntrada.NumeroNotaFiscalReferenciada == null)
            {
                notaEntrada.NumeroNotaFiscalReferenciada = notaEntrada.NumeroNotaFiscal;
            }

            //Caso a nota entrada estiver nula
            if (lxorigemnf == (short)LxorigemnfEnum.Lnfp && notaEntrada.NumeroNotaFiscalPropria == null)
            {
                notaEntrada.NumeroNotaFiscalPropria = notaEntrada.NumeroNotaFiscal;
            }

            // Verifica se existe alguma nota Fiscal com o mesmo numero com o mesmo htk mas em outra organizacional
            var repositorioTemCabecalhoConciliado = new LnfNotaFiscalEntradaRepository();

            // Looks for another entry note in the same establishment with the same non-null
            // CodhashTotvs and a different ExIdOrganizacional2. That note's destination must be
            // non-zero and equal to its own id, and its key must not appear inside this note's Id.
            var notaEntradaOutraOrganizacional =
            repositorioTemCabecalhoConciliado
                .Where(
                nfe => !infNFe.Id.Contains(nfe.ChaveAcesso)
                && nfe.ExEstabelecimento.CodigoEstabelecimento == notaEntrada.ExEstabelecimento.CodigoEstabelecimento
                && nfe.IdNotaFiscalEntradaDestino.GetValueOrDefault() != 0
                && nfe.CodhashTotvs != null
                && nfe.CodhashTotvs == notaEntrada.CodhashTotvs
                && nfe.ExIdOrganizacional2 != notaEntrada.ExIdOrganizacional2
                && nfe.IdLnfNotafiscalEntrada == nfe.IdNotaFiscalEntradaDestino
                ).FirstOrDefault();

            // A null VFCPUFDest leaves the field null. Otherwise DecimalParaBytes converts the
            // value with the arguments 15 and 2.
            byte[] fccp = infNFe.Total.IcmsTot.VFCPUFDest?.DecimalParaBytes(15, 2);
            notaEntrada.ValorTotalFundoCombPobreza = fccp;

            if (notaEntradaOutraOrganizacional != null)
            {
                // A match only sets this flag. The note is still added.
                notaEntrada.IsExistsOtherOrganization = true;
            }

            // Linked-note adjustments receive the PIS/COFINS result computed earlier. They run
            // after all link ids are defaulted.
            await NotaFiscalEntradaService.AcertaNotaVinculadaAsync(notaEntrada, calculaImposto);

            var repositorioAtualiza = new LnfNotaFiscalEntradaRepository();

            // Manual corrections run last, right before Add, so they see every value set above.
            await CorrigeManualAsync(notaEntrada);
            
            var notaEntradaAdicionada = repositorioAtualiza.Add(notaEntrada);

            // As in the non-own branch, the in-memory items are copied onto the entity that Add
            // returns.
            notaEntradaAdicionada.LnfNotaFiscalItemEntradas = notaEntrada.LnfNotaFiscalItemEntradas;
            

            return notaEntradaAdicionada;
        }
    }
}
