/*
 * Turns the import data on one item of an NF-e XML into import declaration (DI), addition and
 * addition item entities, and links them to the invoice entry item. It also builds lot
 * traceability records for an item and issues the next document sequence number. The DI method
 * reuses declarations and additions from the preloaded lists passed in, and creates the ones not
 * found. It queues new declarations on the shared _context and returns unsaved link entities.
 * GerarSequencial calls SaveChanges on that same _context, so it commits every change pending
 * there, not only the counter.
 */
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.EntityFrameworkCore.Abstraction.Repository;
using Beltaro.Engine.EntityFrameworkCore.Extensions;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Infrastructure.EntityFramework.Query;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public partial class AddNotaFiscalEntradaCommandHandler : ICommandHandler<AddNotaFiscalEntradaCommand, LnfNotaFiscalEntrada>
    {
        /// <summary>
        /// Walks every DI in the XML item, then every addition of each DI. For each DI it finds or
        /// builds the declaration, the additions and the addition items. It returns one link entity
        /// per addition item whose sequence appears in this XML. An AppException is thrown when a
        /// DI number, clearance date, addition number or sequence is missing. It is also thrown
        /// when a new addition has no fiscal classification, or when a declaration ends with no
        /// additions.
        /// </summary>
        private ICollection<LnfNotaFiscalItemEntradaAdicaoItem> NotaFiscalItemEntradaDeclaracaoImportacao(LnfNotaFiscalItemEntrada itemEntrada,
                                                                                                TNFeInfNFeDet item,
                                                                                                int? idPfjExportador,
                                                                                                int idPfjAdquirente,
                                                                                                List<LnfDiDeclaracaoImportacao> lDeclaracoesExistentes,
                                                                                                List<LnfDiAdicao> lAdicoesExistentes,
                                                                                                List<GeoUnidadeFederacao> lUFs
                                                                                                )
        {
            // Result list. Because of the ReferenceEquals check below, it holds at most one link
            // per addition item object.
            List<LnfNotaFiscalItemEntradaAdicaoItem> lnfNotaFiscalItemEntradaAdicaoItems = new List<LnfNotaFiscalItemEntradaAdicaoItem>();
            
            LnfNotaFiscalItemEntradaAdicaoItem notaFiscalItemEntradaAdicaoItem = null;			
						
            // Collects every declaration handled so far in this call. After each DI the whole list
            // is walked again, not just the newest declaration.
            List<LnfDiDeclaracaoImportacao> declaracoesDaNota = new List<LnfDiDeclaracaoImportacao>();
            
            LnfDiDeclaracaoImportacao declaracaoDaNota = null;
						
            // Each entry pairs a DI and addition number with a sequence number taken from the XML. Only
            // addition items whose sequence is recorded here get linked to this invoice item, so
            // items that already exist on a reused addition but are absent from this XML are left
            // out.
            List<KeyValuePair<string, int>> sequenciasDaNota = new List<KeyValuePair<string, int>>();

            foreach (var di in item.prod.DI)
            {
                var numeroDI = di.nDI;

                if (string.IsNullOrEmpty(numeroDI))
                    throw new AppException("Número da DI não informada no Xml");

                // An existing declaration is matched on its number alone, and its header fields
                // are then left as stored rather than refreshed from the XML.
                declaracaoDaNota = lDeclaracoesExistentes.FirstOrDefault(c => c.NumeroDi == numeroDI);

                if (declaracaoDaNota is null)
                {

                    declaracaoDaNota = new LnfDiDeclaracaoImportacao()
                    {
                        IdBeltaro = itemEntrada.IdBeltaro,
                        NumeroDi = numeroDI,
                    };

                    if (!string.IsNullOrEmpty(di.dDesemb))
                    {
                        // dDesemb is a string, so the format pattern leaves it unchanged and
                        // DateTime.Parse reads the XML text under the current culture.
                        declaracaoDaNota.DataDesembaraco = DateTime.Parse(string.Format("{0:MM/dd/yyyy}", di.dDesemb));
                    }
                    else
                    {
                        throw new AppException("Data do Desembaraço não informada na importação");
                    }

                    // dDI is not checked first, so an empty or unreadable registration date makes
                    // DateTime.Parse throw. Arrival and shipment dates copy this value.
                    declaracaoDaNota.DataRegistroDi = DateTime.Parse(string.Format("{0:MM/dd/yyyy}", di.dDI));

                    declaracaoDaNota.DataChegada = declaracaoDaNota.DataRegistroDi;

                    declaracaoDaNota.DataEmbarque = declaracaoDaNota.DataRegistroDi;

                    declaracaoDaNota.LocalDesembaraco = di.xLocDesemb;

                    if (!string.IsNullOrEmpty(di.UFDesemb))
                    {
                        // The UF is matched on UfNfe. When no UF in lUFs has that code,
                        // IdUfDesembaraco stays unset and no error is raised.
                        var idUF = lUFs.FirstOrDefault(c => c.UfNfe == di.UFDesemb);

                        if (idUF != null)                            
                            declaracaoDaNota.IdUfDesembaraco = idUF.IdUf;
                    }

                    declaracaoDaNota.IdPfjExportador = idPfjExportador;                    

                    declaracaoDaNota.IdPfjAdquirente = idPfjAdquirente;

                    if (!string.IsNullOrEmpty(di.UFTerceiro))
                    {
                        var idUF = lUFs.FirstOrDefault(c => c.UfNfe == di.UFTerceiro);

                        if (idUF is not null)
                        {
                            declaracaoDaNota.IdUfAdquirente = idUF.IdUf;
                        }
                    }

                    // A missing transport type defaults to 1. Present values must be numeric text
                    // from 0 to 255, or byte.Parse throws.
                    if (string.IsNullOrEmpty(di.tpViaTransp))
                    {
                        declaracaoDaNota.LxDiTipoTransporte = 1;
                    }
                    else
                    {
                        declaracaoDaNota.LxDiTipoTransporte = byte.Parse(di.tpViaTransp);
                    }

                    if (string.IsNullOrEmpty(di.tpIntermedio))
                    {
                        declaracaoDaNota.LxDiTipoIntermedio = 1;
                    }
                    else
                    {
                        declaracaoDaNota.LxDiTipoIntermedio = byte.Parse(di.tpIntermedio);
                    }

                    // Declaration type and execution place are always set to 1 for declarations
                    // created here.
                    declaracaoDaNota.LxDiTipoDeclaracao = 1;

                    declaracaoDaNota.LxDiLocalExecucao = 1;

                    if (!string.IsNullOrEmpty(di.vAFRMM))
                    {
                        // vAFRMM is optional. When present, decimal.Parse reads it under the
                        // current culture.
                        declaracaoDaNota.ValorAfrmm = decimal.Parse(string.Format(di.vAFRMM, 2));
                    }
                }

                // Holds the additions met under this DI, one object per addition number, so
                // repeated numbers in the XML share a single entity.
                var adicoesDestaDeclaracao = new List<LnfDiAdicao>();

                // Set only when a new addition item is created during this DI. It decides below
                // whether the declaration's addition list gets replaced.
                bool adicionouItem = false;

                foreach (var diAd in di.adi)
                {
                    var numeroAdicao = diAd.nAdicao;
                    
                    var numeroSeqAdicao = diAd.nSeqAdic;
                    
                    var codigoFabricante = diAd.cFabricante;
                    
                    var valorDescontoItemDi = diAd.vDescDI;
                    
                    LnfDiAdicao? adicaoDaDeclaracao = null;

                    if (string.IsNullOrEmpty(numeroAdicao))
                        throw new AppException("Número da Adição não informada no Xml");

                    // Convert.ToInt16 throws on non-numeric text or values beyond the short range.
                    // The local list is checked first so a repeated addition number reuses the
                    // object already built.
                    adicaoDaDeclaracao = adicoesDestaDeclaracao.FirstOrDefault(c => c.NumeroAdicao == Convert.ToInt16(numeroAdicao));

                    if (adicaoDaDeclaracao is null)
                    {
                        // Existing additions must match both the addition number and the
                        // declaration id. A newly built declaration still has id 0 here.
                        adicaoDaDeclaracao = lAdicoesExistentes.FirstOrDefault(c => c.NumeroAdicao == Convert.ToInt16(numeroAdicao) && c.IdDeclaracaoImportacao == declaracaoDaNota.IdDeclaracaoImportacao);

                        if (adicaoDaDeclaracao is null)
                        {
                            // The discount and the manufacturer are copied only when a new
                            // addition is created. A reused addition keeps its stored values.
                            adicaoDaDeclaracao = new LnfDiAdicao
                            {
                                NumeroAdicao = Convert.ToInt16(numeroAdicao),
                                IdDeclaracaoImportacao = declaracaoDaNota.IdDeclaracaoImportacao,
                                IdBeltaro = itemEntrada.IdBeltaro,
                            };

                            if (!string.IsNullOrEmpty(valorDescontoItemDi))
                            {
                                adicaoDaDeclaracao.ValorDescontoItemDi = Convert.ToDecimal(valorDescontoItemDi);
                            }

                            if (!string.IsNullOrEmpty(codigoFabricante))
                            {
                                // The manufacturer code is looked up through _pfjQuery. If no
                                // match is found, IdPfjFabricante stays unset.
                                var fabricante = _pfjQuery.ByPfj(codigoFabricante).AsQueryable().FirstOrDefault();

                                if (fabricante is not null)
                                    adicaoDaDeclaracao.IdPfjFabricante = fabricante.IdPfj;
                                
                            }

                            // The invoice item's fiscal classification is mandatory only for a new
                            // addition. A null or non-positive id aborts the whole import.
                            if (itemEntrada.IdClassifFiscal is not null &&
                                (int?)itemEntrada.IdClassifFiscal > 0)
                            {
                                adicaoDaDeclaracao.IdClassifFiscal = itemEntrada.IdClassifFiscal.Value;
                            }
                            else
                            {
                                throw new AppException("Classificação fiscal não encontrada para item de importação");
                            }
                        }

                    }

                    if (!string.IsNullOrEmpty(numeroSeqAdicao))
                    {
                        // A new addition item is made only when the addition has no item with this
                        // sequence number, so re-importing the same XML adds no duplicates.
                        if (!(adicaoDaDeclaracao.LnfDiAdicaoItems is not null &&
                              adicaoDaDeclaracao.LnfDiAdicaoItems.Any(x => x.SequenciaItemAdicao == Convert.ToInt16(numeroSeqAdicao))))
                        {
                            LnfDiAdicaoItem diAdicaoItem = new LnfDiAdicaoItem()
                            {
                                IdDiAdicao = adicaoDaDeclaracao.IdDiAdicao,
                                SequenciaItemAdicao = Convert.ToInt16(numeroSeqAdicao),
                                NumeroAtoDrawback = null,
                                IdDiAdicaoNavigation = adicaoDaDeclaracao,
                                IdBeltaro = itemEntrada.IdBeltaro,
                            };

                            adicaoDaDeclaracao.LnfDiAdicaoItems ??= new List<LnfDiAdicaoItem>();

                            adicaoDaDeclaracao.LnfDiAdicaoItems.Add(diAdicaoItem);

                            adicionouItem = true;
                        }

                        // For example, DI "123", addition 2 and nSeqAdic "5" record the key
                        // "123/2" with value 5. The save loop below looks up the same key.
                        KeyValuePair<string, int> sequencialSalvo = new KeyValuePair<string, int>(declaracaoDaNota.NumeroDi + "/" + adicaoDaDeclaracao.NumeroAdicao,
                                                                                                  Convert.ToInt32(numeroSeqAdicao));

                        sequenciasDaNota.Add(sequencialSalvo);

                    }
                    else
                    {
                        throw new AppException("Sequencial de item de adição não informado no xml.");
                    }

                    // The addition goes into the local list only on its first occurrence. This
                    // keeps one entity per addition number.
                    if (adicoesDestaDeclaracao.FirstOrDefault(c => c.NumeroAdicao == Convert.ToInt16(numeroAdicao)) is null)
                        adicoesDestaDeclaracao.Add(adicaoDaDeclaracao);

                }


                // Replaces the declaration's additions when an item was added, or when it had no
                // list yet. Any additions it already had are kept through Union, which removes
                // duplicates by the entity's default equality.
                if (adicionouItem || 
                        (declaracaoDaNota.LnfDiAdicaos is null && 
                         adicoesDestaDeclaracao.Count > 0))
                {
                    if (declaracaoDaNota.LnfDiAdicaos is not null &&
                        declaracaoDaNota.LnfDiAdicaos.Count > 0)
                    {                        

                        adicoesDestaDeclaracao = declaracaoDaNota.LnfDiAdicaos.ToList()
                            .Union(adicoesDestaDeclaracao.ToList()).ToList();
                    }

                    declaracaoDaNota.LnfDiAdicaos = adicoesDestaDeclaracao;
                }
                else if (!adicionouItem &&
                            declaracaoDaNota.LnfDiAdicaos.Count == 0 && 
                            adicoesDestaDeclaracao.Count > 0)
                {
                    declaracaoDaNota.LnfDiAdicaos = adicoesDestaDeclaracao;
                }

                declaracoesDaNota.Add(declaracaoDaNota);

                //Salva cada declaração
                foreach (var dec in declaracoesDaNota)
                {
                    // Only declarations with id 0, which are new ones, are handed to the context
                    // for insertion. The additions and items hang off them through navigations.
                    if (dec.IdDeclaracaoImportacao == 0)
                        _context.LnfDiDeclaracaoImportacaos.Add(dec);

                    // Every declaration must end up with at least one addition. Otherwise the
                    // import stops with the DI number in the message.
                    if (dec.LnfDiAdicaos is not null && dec.LnfDiAdicaos.Count > 0)
                    { 
                        foreach (var adi in dec.LnfDiAdicaos)
                        {
                            var sequenciais = sequenciasDaNota.Where(c => c.Key == dec.NumeroDi + "/" + adi.NumeroAdicao).
                                                Select(c => c.Value).
                                                ToList<int>();

                            // The items are filtered by the sequence numbers recorded for this DI
                            // and addition number.
                            foreach (var adiitem in adi.LnfDiAdicaoItems.Where(c =>
                                                    sequenciais.Contains(c.SequenciaItemAdicao)).ToList())
                            {
                                // New addition items all have id 0 until they are saved, so an
                                // item counts as already linked only when the same item object is.
                                if (!lnfNotaFiscalItemEntradaAdicaoItems.
                                        Any(c => ReferenceEquals(c.IdDiAdicaoItemNavigation, adiitem)))
                                {
                                
                                    // Both the ids and the navigations are set, because either
                                    // side may still be unsaved with id 0. The navigations let the
                                    // context resolve the keys when it saves.
                                    notaFiscalItemEntradaAdicaoItem = new LnfNotaFiscalItemEntradaAdicaoItem
                                    {
                                        IdNotaFiscalItemEntrada = itemEntrada.IdNotaFiscalItemEntrada,

                                        IdDiAdicaoItem = adiitem.IdDiAdicaoItem,

                                        IdNotaFiscalItemEntradaNavigation = itemEntrada,

                                        IdDiAdicaoItemNavigation = adiitem,
                                        IdBeltaro = itemEntrada.IdBeltaro,

                                    };

                                    lnfNotaFiscalItemEntradaAdicaoItems.Add(notaFiscalItemEntradaAdicaoItem);
                                }

                            }
                        }

                    }
                    else
                    {
                        throw new AppException($"Declaração número {dec.NumeroDi} sem adições!");
                    }
                }
            }

            // Nothing is saved here; the links are returned for the caller to attach.
            return lnfNotaFiscalItemEntradaAdicaoItems;
        }

        /// <summary>
        /// Builds one lot record per rastro entry of the XML item. A null array gives an empty
        /// list.
        /// </summary>
        private static List<LnfNotaFiscalItemRastro> CriaNotaFiscalItemRastro(
            LnfNotaFiscalItemEntrada notaEntradaItem, TNFeInfNFeDetProdRastro[]? lrastro)
        {
            List<LnfNotaFiscalItemRastro> lnfNotaFiscalItemRastro = new List<LnfNotaFiscalItemRastro>();
            if (lrastro != null)
            {
                foreach (var rastro in lrastro)
                {
                    // Both dates go through DateTime.Parse under the current culture, and the lot
                    // quantity through decimal.Parse. Empty or unreadable text in any of them
                    // throws.
                    LnfNotaFiscalItemRastro notaFiscalItemRastro = new LnfNotaFiscalItemRastro()
                    {
                        NumeroLote = rastro.nLote,

                        DataFabricacao = DateTime.Parse(string.Format("{0:MM/dd/yyyy}", rastro.dFab)),

                        DataValidade = DateTime.Parse(string.Format("{0:MM/dd/yyyy}", rastro.dVal)),

                        QtdeLote = decimal.Parse(rastro.qLote),

                        IdBeltaro = notaEntradaItem.IdBeltaro,
                    };

                    // The aggregation code is copied only when present, so an empty value leaves
                    // CodAgregacao unset.
                    if (!string.IsNullOrEmpty(rastro.cAgreg))
                    {
                        notaFiscalItemRastro.CodAgregacao = rastro.cAgreg;
                    }

                    lnfNotaFiscalItemRastro.Add(notaFiscalItemRastro);
                }
            }

            return lnfNotaFiscalItemRastro;
        }

        /// <summary>
        /// Busca Sequencial gerado para notas de entrada com base no Documento Tipo e Filial.
        /// </summary>
        /// <param name="idMelravia">Id do Melravia do Documento</param>
        /// <returns>Retorna número sequencial.</returns>
        private long GerarSequencial(int idMelravia, short idDocumentoTipo, int? idFilialPfj, int idBeltaro)
        {
            // The document type must exist. Its IndicaSequenciaFilial flag makes the branch id
            // mandatory.
            var documentoTipo = _mvdDocumentoTipoQuery.ByIdDocumentoTipo(idDocumentoTipo).AsQueryable().FirstOrDefault();

            if (documentoTipo is not null)
            {
                if (documentoTipo.IndicaSequenciaFilial && idFilialPfj is null)
                    throw new AppException("Para o Tipo de Documento informado, é obrigatório informar filial.");
            }
            else
            {
                throw new AppException("O tipo de documento informado não existe!");
            }

            // This object serves only as a filter for GetListaMvdDocumentoSequencialMelravia. It
            // carries the numbering id, document type and branch.
            MvdDocumentoSequencialMelravia sequencialMelravia = new MvdDocumentoSequencialMelravia()
            {
                IdMelraviaSequencial = idMelravia,
                IdDocumentoSequencialNavigation = new MvdDocumentoSequencial() { IdDocumentoTipo = idDocumentoTipo },
                IdFilialPfj = idFilialPfj,
            };

            // The tenant id joins the filter only when positive, so zero or a negative value
            // leaves it out.
            if (idBeltaro > 0)
            {
                sequencialMelravia.IdBeltaro = idBeltaro;
            }

            long sequencial = 0;

            // No match throws. When several match, only the first is used.
            var sequenciais = GetListaMvdDocumentoSequencialMelravia(sequencialMelravia);

            if (sequenciais.Count > 0)
            {
                var sequenciaPesquisada = sequenciais.FirstOrDefault();

                // Only numbering type 1 is incremented. For any other type the method returns 0
                // and the counter is left untouched.
                if (sequenciaPesquisada?.IdDocumentoSequencialNavigation.IdDocumentoTipoNavigation.LxTipoNumeracao == 1)
                {
                    // A counter that has never been used starts at 1; otherwise it goes up by one.
                    // For example, NumeroAtual 41 becomes 42 and 42 is returned.
                    if (sequenciaPesquisada.NumeroAtual is null)
                        sequenciaPesquisada.NumeroAtual = 1;
                    else
                        sequenciaPesquisada.NumeroAtual = sequenciaPesquisada.NumeroAtual + 1;

                    sequencial = (long)sequenciaPesquisada.NumeroAtual;

                    // The counter is saved at once, before the caller uses the number. This
                    // SaveChanges also commits anything else pending on _context.
                    _context.SaveChanges();
                }
            }
            else
                throw new AppException("Não foi encontrado um Sequencial para o filtro, favor verificar.");

            return sequencial;

        }

    }
}
