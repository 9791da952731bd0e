/*
 * Methods of the entry-note command handler that turn parts of an incoming NF-e XML (TEnviNFe)
 * into entities attached to an LnfNotaFiscalEntrada. Referenced documents in NFref become
 * related-note rows, which are reused when already stored or inserted and saved at once, and then
 * linked to every item of the entry note. The invoice and its installments come from the XML's
 * cobr block; when that yields no invoice, GerarFaturaNotaEntrada derives one from the note's own
 * total and payment condition and logs failures instead of throwing. XML and payment records are
 * delegated to other command handlers. Lookups go through injected query objects, and the shared
 * _context receives the new related notes and log entries.
 */
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.Enum;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Enumerable;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public partial class AddNotaFiscalEntradaCommandHandler : ICommandHandler<AddNotaFiscalEntradaCommand, LnfNotaFiscalEntrada>
    {
        /// <summary>
        /// Turns every refNFe, refNF and refNFP entry of the XML into a related-note entity, stores
        /// the ones not found in the database, and gives each entry-note item one link per
        /// reference; the note passed in is changed in place and returned.
        /// </summary>
        private LnfNotaFiscalEntrada ResolveNotaFiscalEntradaRelacionada(LnfNotaFiscalEntrada notaEntrada, Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml.TEnviNFe nota)
        {
            
            // Holds the last reference built; the second loop reuses it as its current reference.
            LnfNotaFiscalRelacionado? notaRelacionada = null;
            var notasRelacionadasXml = nota.NFe.infNFe.ide.NFref;
            bool notaRelacionada_existe = false;
            var notasRelacionadas = new List<LnfNotaFiscalRelacionado>();
            // A missing or empty NFref leaves the flag false, so the note is returned with its
            // items untouched.
            if(notasRelacionadasXml != null && notasRelacionadasXml.Length > 0)
            {
                // Each pass builds a notaRelacionada that is collected in notasRelacionadas, so
                // every recognised reference in NFref is stored and linked to the items. Other
                // reference kinds are ignored.
                foreach(var notaRelacionadaXml in notasRelacionadasXml)
                {
                    switch(notaRelacionadaXml.ItemElementName)
                    {
                        case ItemChoiceType1.refNFe:
                            try
                            {
                                string chaveAcesso = notaRelacionadaXml.Item.ToString();
                                // Offsets follow the 44-digit NF-e access key: positions 2–5 year
                                // and month, 6–19 issuer CNPJ, 20–21 model, 22–24 series, 25–33
                                // number. A key shorter than 34 characters throws here and ends in
                                // the AppException below.
                                string DataEmissao = chaveAcesso.Substring(2, 4);
                                string CnpjEmitente = chaveAcesso.Substring(6, 14);
                                string Modelo = chaveAcesso.Substring(20, 2);
                                string Serie = chaveAcesso.Substring(22, 3);
                                string Numero = chaveAcesso.Substring(25, 9);

                                if(!String.IsNullOrEmpty(chaveAcesso))
                                {
                                    // Leading zeros are dropped from the number, so "000001234"
                                    // becomes "1234".
                                    notaRelacionada = new LnfNotaFiscalRelacionado()
                                    {
                                        ChaveAcessoNf = chaveAcesso,
                                        CnpjEmitenteNf = CnpjEmitente,
                                        NumeroNf =  !string.IsNullOrEmpty(Numero) ? Numero.TrimStart('0') : string.Empty,
                                        SerieNf = Serie,
                                        IdBeltaro = notaEntrada.IdBeltaro
                                    };
                                    if(!String.IsNullOrEmpty(DataEmissao) && DataEmissao.Count() == 4)
                                    { 
                                        // With AAMM "2403" the text becomes "01-03-24", the first
                                        // day of that month. The format specifier has no effect on
                                        // a string argument, so DateTime.Parse reads this text
                                        // with the current culture.
                                        notaRelacionada.DataEmissaoNf = DateTime.Parse(string.Format("{0:dd-MM-YY}", "01" + "-" + DataEmissao.Substring(2, 2) + "-" + DataEmissao.Substring(0, 2)));
                                    }
                                    if(!String.IsNullOrEmpty(Modelo))
                                    {
                                        // When the model code is not found, IdModeloFiscal stays
                                        // unset, and the second loop then skips the search for an
                                        // existing related note.
                                        var modelo = this.GetModeloFiscal(Modelo);
                                        if(modelo != null) { notaRelacionada.IdModeloFiscal = modelo.IdModeloFiscal; }
                                    }
                                    if(!String.IsNullOrEmpty(CnpjEmitente))
                                    {
                                        // Takes the first person matching the CNPJ; with no match
                                        // the issuer stays unset.
                                        var pfjEmitente = _pfjQuery.ByCnpjCpf(CnpjEmitente).AsQueryable().FirstOrDefault();
                                        if(pfjEmitente != null) { notaRelacionada.IdPfjEmitente = pfjEmitente.IdPfj; }
                                    }
                                    notaRelacionada_existe = true;
                                }
                            }
                            catch
                            {
                                // Any exception in the block is replaced by this message and the
                                // original is not kept. That includes a short key, a date parse
                                // failure or a failed lookup.
                                throw new AppException("Não foi possível identificar a chave refNFe no xml.");   
                            }
                            break;
                        case ItemChoiceType1.refNF:
                            // The cast relies on Item matching the refNF choice. Unlike refNFe,
                            // the number is stored exactly as given, with no zero trimming.
                            TNFeInfNFeIdeNFrefRefNF notaRecAdd = (TNFeInfNFeIdeNFrefRefNF)notaRelacionadaXml.Item;
                            notaRelacionada = new LnfNotaFiscalRelacionado()
                            {
                                CnpjEmitenteNf = notaRecAdd.CNPJ,
                                NumeroNf = notaRecAdd.nNF,
                                SerieNf = notaRecAdd.serie,
                                IdBeltaro = notaEntrada.IdBeltaro
                            };
                            if (!String.IsNullOrEmpty(notaRecAdd.AAMM) && notaRecAdd.AAMM.Count() == 4)
                            {
                                notaRelacionada.DataEmissaoNf = DateTime.Parse(string.Format("{0:dd-MM-YY}", "01" + "-" + notaRecAdd.AAMM.Substring(2, 2) + "-" + notaRecAdd.AAMM.Substring(0, 2)));
                            }
                            if (!String.IsNullOrEmpty(notaRecAdd.mod))
                            {
                                var modelo = this.GetModeloFiscal(notaRecAdd.mod);
                                if (modelo != null) { notaRelacionada.IdModeloFiscal = modelo.IdModeloFiscal; }
                            }
                            if (!String.IsNullOrEmpty(notaRecAdd.CNPJ))
                            {
                                var pfjEmitente = _pfjQuery.ByCnpjCpf(notaRecAdd.CNPJ).AsQueryable().FirstOrDefault();
                                if (pfjEmitente != null) { notaRelacionada.IdPfjEmitente = pfjEmitente.IdPfj; }
                            }
                            notaRelacionada_existe = true;
                            break;
                        case ItemChoiceType1.refNFP:
                            TNFeInfNFeIdeNFrefRefNFP notaRecPadd = (TNFeInfNFeIdeNFrefRefNFP)notaRelacionadaXml.Item;
                            // The CNPJ is set only when the producer is identified by CNPJ; for
                            // any other choice it stays null. Commas and dots are removed from the
                            // number, so "1.234" becomes "1234".
                            notaRelacionada = new LnfNotaFiscalRelacionado()
                            {
                                CnpjEmitenteNf = notaRecPadd.ItemElementName == ItemChoiceType.CNPJ ? notaRecPadd.Item : null,
                                NumeroNf = !String.IsNullOrEmpty(notaRecPadd.nNF) ? notaRecPadd.nNF.Replace(",", "").Replace(".", "").Trim() : null,
                                SerieNf = !String.IsNullOrEmpty(notaRecPadd.serie) ? notaRecPadd.serie : null,
                                IdBeltaro = notaEntrada.IdBeltaro
                            };
                            if(!String.IsNullOrEmpty(notaRecPadd.AAMM) && notaRecPadd.AAMM.Count() == 4)
                            {
                                notaRelacionada.DataEmissaoNf = DateTime.Parse(string.Format("{0:dd-MM-YY}", "01" + "-" + notaRecPadd.AAMM.Substring(2, 2) + "-" + notaRecPadd.AAMM.Substring(0, 2)));
                            }
                            if(!string.IsNullOrEmpty(notaRecPadd.mod))
                            {
                                var modelo = this.GetModeloFiscal(notaRecPadd.mod);
                                if(modelo != null) { notaRelacionada.IdModeloFiscal = modelo.IdModeloFiscal; }
                            }
                            // The issuer lookup runs only for the CNPJ choice, matching the field
                            // set above.
                            if(notaRecPadd.ItemElementName == ItemChoiceType.CNPJ)
                            {
                                var pfjEmitente = _pfjQuery.ByCnpjCpf(notaRecPadd.Item).AsQueryable().FirstOrDefault();
                                if(pfjEmitente != null) { notaRelacionada.IdPfjEmitente = pfjEmitente.IdPfj; }
                            }
                            notaRelacionada_existe = true;
                            break;
                    }

                    // An unrecognised kind leaves notaRelacionada pointing at the previous pass's
                    // object. This check keeps that object from being added a second time.
                    if(notaRelacionada != null && !notasRelacionadas.Contains(notaRelacionada))
                        notasRelacionadas.Add(notaRelacionada);
                }
            }
            // True once at least one reference was built.
            if(notaRelacionada_existe)
            {
              foreach(var relacionada in notasRelacionadas)
              {
                notaRelacionada = relacionada;
                var notaNfRelacionada = null as LnfNotaFiscalRelacionado;
                // The search runs only with a resolved model, because GetNotaFiscalRelacionada
                // casts IdModeloFiscal to int.
                if(notaRelacionada.IdModeloFiscal != null)
                {
                    notaNfRelacionada = GetNotaFiscalRelacionada(notaRelacionada);
                }
                // With no stored match the built entity is inserted. Otherwise the stored row's id
                // is used and the built entity is not saved.
                if(notaNfRelacionada == null)
                {
                    _context.LnfNotaFiscalRelacionados.Add(notaRelacionada);
                    // Saves once per new reference, before the item links below read
                    // notaRelacionada.IdNotaFiscalRelacionada.
                    _context.SaveChanges();
                }
                foreach(var item in notaEntrada.LnfNotaFiscalItemEntradas)
                {
                    List<LnfNotaFiscalItemRelacionado> nf_lista = new List<LnfNotaFiscalItemRelacionado>();
                    // For the first reference the list starts empty, so links the item already had
                    // are replaced. For later references the existing links are copied in first.
                    // With references A and B, each item ends with two links, one per reference.
                    if(notaRelacionada != notasRelacionadas[0] && item.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemEntradas != null)
                        nf_lista.AddRange(item.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemEntradas);
                    var nfItem = new LnfNotaFiscalItemRelacionado()
                    {
                        IdNotaFiscalItemEntrada = item.IdNotaFiscalItemEntrada,
                        IdNotaFiscalRelacionada = notaNfRelacionada != null ? notaNfRelacionada.IdNotaFiscalRelacionada : notaRelacionada.IdNotaFiscalRelacionada,
                        QtdeItemRelacionada = item.QtdeItem,
                        IdBeltaro = item.IdBeltaro
                    };
                    // Purposes other than these three leave both relation codes unset.
                    switch (notaEntrada.LxFinalidadeEmissaoNf)
                    {
                        // A return links to a sale document as a full return; the complementary
                        // and normal-return cases below link to a return document with different
                        // note types.
                        case (short)Abstraction.Enumerators.FinalidadeEmissaoNf.Devolução:
                            nfItem.LxDoctoRelacionado = (short)TipoDocumentoRelacionado.Venda;
                            nfItem.LxTipoNfRelacao = (byte)TipoNotaFiscal.NotaDevolucaoTotal;
                            break;
                        case (short)Abstraction.Enumerators.FinalidadeEmissaoNf.Complementar:
                            nfItem.LxDoctoRelacionado = (short)TipoDocumentoRelacionado.Devolucao;
                            nfItem.LxTipoNfRelacao = (byte)TipoNotaFiscal.NF_DEVOLUCAO;
                            break;
                        case (short)Abstraction.Enumerators.FinalidadeEmissaoNf.NormalRetorno:
                            nfItem.LxDoctoRelacionado = (short)TipoDocumentoRelacionado.Devolucao;
                            nfItem.LxTipoNfRelacao = (byte)TipoNotaFiscal.NotaDevolucao;
                            break;
                    }
                    nf_lista.Add(nfItem);
                    // Each item gets one new link per reference, and the same list is set on both
                    // navigation collections.
                    item.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemEntradas = nf_lista;
                    item.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemEntradaRelacionadas = nf_lista;
                }
              }
            }
            // The same instance that came in, now carrying the item links.
            return notaEntrada;
        }
        /// <summary>
        /// Searches stored related notes by series, number, issuer CNPJ, model and access key.
        /// IdModeloFiscal must be set, or the cast throws.
        /// </summary>
        private LnfNotaFiscalRelacionado? GetNotaFiscalRelacionada(LnfNotaFiscalRelacionado notaRelacionada)
        {
            return _lnfNotaFiscalRelacionadoQuery.NotaFiscalRelacionada(notaRelacionada.SerieNf, notaRelacionada.NumeroNf, notaRelacionada.CnpjEmitenteNf, (int)notaRelacionada.IdModeloFiscal, notaRelacionada.ChaveAcessoNf);
        }
        /// <summary>
        /// First fiscal model with this code, or null when none matches.
        /// </summary>
        private Beltaro.NeoX.Entity.LcfModeloFiscal GetModeloFiscal(string mod)
        {
            return _lcfModeloFiscalQuery.ByCodModeloFiscal(mod).AsQueryable().FirstOrDefault();
        }
        /// <summary>
        /// Copies the entry note's status, authorisation, number, series and key into the command,
        /// together with the whole XML, and returns what the XML handler creates.
        /// </summary>
        private async Task<ICollection<LnfNotaFiscalXml>> CriaNotaFiscalXmlLista(LnfNotaFiscalEntrada notaEntrada, TEnviNFe nota)
        {
            return await _nfXmlHandler.Handle(new AddNotaFiscalXmlCommand
            {
                IdNotaFiscalEntrada = notaEntrada.IdNotaFiscalEntrada,
                LxStatusNfe = notaEntrada.LxStatusNfe,
                DataEnvio = notaEntrada.DataEmissao,
                ProtocoloAutorizacao = notaEntrada.ProtocoloAutorizacao,
                DataHoraAutorizacaoNfe = notaEntrada.DataHoraAutorizacaoNfe,
                NfNumero = notaEntrada.NfNumero,
                NfSerie = notaEntrada.NfSerie,
                NfDanfeChave = notaEntrada.NfDanfeChave,
                Nota = nota
            });
        }
        /// <summary>
        /// Delegates the payment records to the payment handler, keyed by the entry note's id.
        /// </summary>
        private async Task<ICollection<LnfNotaFiscalPagamento>> CriaNotaFiscalPagamento(LnfNotaFiscalEntrada notaEntrada, TEnviNFe nota)
        {
            return await _nfPgtoHandler.Handle(new AddNotaFiscalPagamentoCommand { NotaFiscal = nota, IdNotaFiscalEntrada = notaEntrada.IdNotaFiscalEntrada });
        }
        /// <summary>
        /// Builds at most one invoice from cobr, plus its installments. When that yields none, it
        /// may fall back to GerarFaturaNotaEntrada. Along the shown paths the result is a list,
        /// possibly empty, and not null.
        /// </summary>
        private List<LnfNotaFiscalEntradaFatura>? CriaNotaFiscalFatura(LnfNotaFiscalEntrada notaEntrada, TEnviNFe nota)
        {
            List<LnfNotaFiscalEntradaFatura> nota_fatura_lista = new List<LnfNotaFiscalEntradaFatura>();
            List<LnfNotaFiscalEntradaParcela> nota_parcela_lista = new List<LnfNotaFiscalEntradaParcela>();

            var notaFiscalFatura = nota?.NFe?.infNFe?.cobr?.fat;
            var parcelas = nota?.NFe?.infNFe?.cobr?.dup;
            LnfNotaFiscalEntradaFatura? nota_fatura = null;
            decimal ValorTotal = 0m;
            // With fat, the invoice takes nFat as its number. Without fat but with dup and a note
            // number, the invoice is numbered after the note.
            if(notaFiscalFatura != null)
            {
                nota_fatura = new LnfNotaFiscalEntradaFatura()
                {
                    IdDocumentoTipo = notaEntrada.IdDocumentoTipo,
                    IdBeltaro = notaEntrada.IdBeltaro
                };
                // vLiq wins over vOrig. For example, an empty vLiq and a vOrig of "150.00" give
                // 150. This total is used only when no dup entries exist.
                ValorTotal = !String.IsNullOrEmpty(notaFiscalFatura.vLiq) ? decimal.Parse(notaFiscalFatura.vLiq) : (!String.IsNullOrEmpty(notaFiscalFatura.vOrig) ? decimal.Parse(notaFiscalFatura.vOrig) : 0.00m);
                nota_fatura.NumeroFatura = notaFiscalFatura.nFat;
            }else if(notaEntrada.NfNumero != null && parcelas != null)
            {
                nota_fatura = new LnfNotaFiscalEntradaFatura
                {
                    IdDocumentoTipo = notaEntrada.IdDocumentoTipo,
                    NumeroFatura = notaEntrada.NfNumero.ToString(),
                    IdBeltaro = notaEntrada.IdBeltaro
                };
            }
            var cod_parcela = 1;
            if (parcelas != null && parcelas.Length > 0)
            {
                // Each dup entry becomes one installment numbered 1, 2, 3 and so on. These
                // installments are built even when no invoice exists, and in that case they are
                // dropped.
                foreach (var item in parcelas)
                {
                    // dVenc is parsed as a DateTimeOffset and only its date-time part is kept. A
                    // missing dVenc falls back to the emission date, whose cast throws if that
                    // date is null.
                    LnfNotaFiscalEntradaParcela nota_parcela = new LnfNotaFiscalEntradaParcela()
                    {
                        DataVencimento = !String.IsNullOrEmpty(item.dVenc) ? DateTimeOffset.Parse(item.dVenc).DateTime : (DateTime)notaEntrada.DataEmissao,
                        ValorParcela = decimal.Parse(item.vDup),
                        CodParcela = cod_parcela.ToString(),
                        IdBeltaro = notaEntrada.IdBeltaro
                    };
                    cod_parcela= cod_parcela + 1;
                    nota_parcela_lista.Add(nota_parcela);
                }
            }
            // Read only for the fallback installment value below.
            var total = nota.NFe.infNFe.total.ICMSTot;
            if(nota_fatura != null)
            {
                // With no dup entries, one installment coded "1" is due on the emission date. It
                // carries the cobr total when positive, else the note's vNF, else 0.
                if(parcelas == null || parcelas.Length == 0)
                {
                    var notaParcela = new LnfNotaFiscalEntradaParcela()
                    {
                        DataVencimento = (DateTime)notaEntrada.DataEmissao,
                        ValorParcela = ValorTotal > 0.00m ? ValorTotal : (!String.IsNullOrEmpty(total.vNF) ? decimal.Parse(total.vNF) : 0.00m),
                        CodParcela = cod_parcela.ToString(),
                        IdBeltaro = notaEntrada.IdBeltaro
                    };
                    nota_parcela_lista.Add(notaParcela);
                }
                // The invoice is tied to the note through the navigation property, not by setting
                // IdNotaFiscalEntrada.
                nota_fatura.IdNotaFiscalEntradaNavigation = notaEntrada;
                nota_fatura.LnfNotaFiscalEntradaParcelas = nota_parcela_lista;

                nota_fatura_lista.Add(nota_fatura);
            }
            if (nota_fatura_lista == null || nota_fatura_lista.Count == 0)
            {
                // && binds before ||, so the fallback runs for every note that is not the
                // company's own, and for own notes only with origin 2. Other own notes get an
                // empty list.
                if (!notaEntrada.IndicaNfPropria || notaEntrada.LxOrigemNf == 2 && notaEntrada.IndicaNfPropria)
                {
                    nota_fatura_lista = GerarFaturaNotaEntrada(notaEntrada);
                }
            }
            return nota_fatura_lista;
        }
        /// <summary>
        /// Builds one invoice from the note's own data when the XML gave none. Any failure is
        /// recorded as a note log entry and yields an empty list, because the invoice is added only
        /// as the last step.
        /// </summary>
        private List<LnfNotaFiscalEntradaFatura> GerarFaturaNotaEntrada(LnfNotaFiscalEntrada nota)
        {
            List<LnfNotaFiscalEntradaFatura> nota_fatura_lista = new List<LnfNotaFiscalEntradaFatura>();

            try
            {
                // The cast throws when IdDocumentoTipo is null. That exception and the not-found
                // AppException are both caught below.
                var documentoTipo = _mvdDocumentoTipoQuery.ByIdDocumentoTipo((int)nota.IdDocumentoTipo).AsQueryable().FirstOrDefault();
                if (documentoTipo == null)
                {
                    throw new AppException("IdDocumentoTipo não encontrado.");
                }
                var nota_fatura = new LnfNotaFiscalEntradaFatura
                {
                    NumeroFatura = nota.NfNumero.ToString(),
                    IdDocumentoTipo = documentoTipo.IdDocumentoTipo,
                    IdNotaFiscalEntrada = nota.IdNotaFiscalEntrada,
                    IdPfjSacado = nota.IdPfjSacado,
                    IdBeltaro = nota.IdBeltaro
                };
                // The operation id comes from the loaded LcfOperacaoFinalidade, else from a query
                // by its id, and stays 0 when neither exists.
                var idOperacao = 0;
                if (nota.LcfOperacaoFinalidade == null)
                {
                    if (nota.IdOperacaoFinalidade != null)
                    {
                        // First throws when no row matches, and the catch below logs it.
                        idOperacao = _lcfOperacaoFinalidadeQuery.ByIdOperacaoFinalidade(nota.IdOperacaoFinalidade.Value).AsQueryable().First().IdOperacao;
                    }
                }
                else
                {
                    idOperacao = nota.LcfOperacaoFinalidade.IdOperacao;
                }
                // An own note with origin 2 and no payment condition gets a single installment for
                // the full note value, due on the emission date.
                if (nota.IdCondicaoPagamento == null && nota.LxOrigemNf == 2 && nota.IndicaNfPropria == true)
                {
                    ICollection<LnfNotaFiscalEntradaParcela> ListaParcela = new List<LnfNotaFiscalEntradaParcela>();
                    var parcela = new LnfNotaFiscalEntradaParcela
                    {
                        CodParcela = "1",
                        DataPagtoDesconto = nota.DataEmissao,
                        DataVencimento = (DateTime)nota.DataEmissao,
                        ValorParcela = nota.ValorTotalNf,
                        IdBeltaro = nota.IdBeltaro
                    };
                    ListaParcela.Add(parcela);
                    nota_fatura.LnfNotaFiscalEntradaParcelas = ListaParcela;
                }
                else
                {
                    // The flag passed to GeraParcelas is true only when the operation id is 2500.
                    // The casts throw on a null emission date or total, which lands in the catch.
                    nota_fatura.LnfNotaFiscalEntradaParcelas = GeraParcelas(nota.IdCondicaoPagamento, null, (DateTime)nota.DataEmissao, (decimal)nota.ValorTotalNf, idOperacao == 2500 ? true : false, nota.IdBeltaro);
                }
                nota_fatura_lista.Add(nota_fatura);
            }
            catch (Exception ex)
            {
                // The log entry is only added to the context; nothing in this method saves it.
                _context.LnfNotaFiscalLog.Add(new LnfNotaFiscalLog
                {
                    IdNotaFiscalEntradaNavigation = nota,
                    Log = "Ocorreu um erro ao gerar as parcelas dessa nota: " + ex.Message,
                    DataLog = DateTime.Now,
                    IdBeltaro = nota.IdBeltaro
                });
            }
            // Holds one invoice on success and is empty after any exception.
            return nota_fatura_lista;
        }
    }
}
