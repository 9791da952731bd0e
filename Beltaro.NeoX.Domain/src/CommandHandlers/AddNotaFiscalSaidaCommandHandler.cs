/*
 * Imports an authorized NF-e output invoice from its XML into the database. Handle checks that the
 * XML carries an nfeProc wrapper, maps the request to a TEnviNFe and passes it to
 * ImportaNotaSaida. ImportaNotaSaida creates the invoice header and, when needed, resolves a sales
 * order. It then attaches items, invoices, payments, XML, referenced coupons, pickup and delivery
 * addresses and weight apportioning, in that order. Related-invoice links are built afterwards,
 * and only when no coupon was referenced, because they depend on the items already being attached.
 * All entities go through the shared NeoXContext and are saved once, before the repository's
 * ExecProcGeraAtendimentoNota call.
 */
using AutoMapper;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Models.Enum;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Domain.Abstraction.Repositories;
using Beltaro.NeoX.Domain.Utilities;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Globalization;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Domain.Abstraction.Constants;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public partial class AddNotaFiscalSaidaCommandHandler : ICommandHandler<AddNotaFiscalSaidaCommand, LnfNotaFiscalSaida>
    {
        /// <summary>
        /// The context's change tracker collects every entity added during the import, including
        /// related invoices added in ResolveNotaFiscalSaidaRelacionada. ImportaNotaSaida commits
        /// them all with a single SaveChangesAsync.
        /// </summary>
        private readonly NeoXContext _context;
        private readonly IMapper _mapper;
        private readonly IPfjQuery _pfjQuery;
        private readonly ILnfNotaFiscalSaidaQuery _notaFiscalSaidaQuery;
        private readonly ILcfCodEspecificadorStQuery _lcfCodEspecificadorStQuery;
        private readonly ILcfClassificacaoFiscalQuery _lcfClassificacaoFiscalQuery;
        private readonly IMvdDocumentoSerieFilialQuery _mvdDocumentoSerieFilialQuery;
        private readonly ILjvLojaQuery _ljvLojaQuery;
        private readonly ILcfImpostoQuery _lcfImpostoQuery;
        private readonly ILcfRegraCfopQuery _lcfRegraCfopQuery;
        private readonly IAtendimentoRepository _atendimentoRepository;
        private readonly ILcfModeloFiscalQuery _lcfModeloFiscalQuery;
        private readonly ILnfNotaFiscalRelacionadoQuery _lnfNotaFiscalRelacionadoQuery;
        private readonly ITbcUnidadeMedidasQuery _tbcUnidadeMedidasQuery;
        private readonly ITbcFilialQuery _tbcFilialQuery;
        private readonly IPrdItemFiscalRepository _prdItemFiscalRepository;
        private readonly ILjvPedidoQuery _ljvPedidoQuery;
        private readonly ILjvLojasQuery _ljvLojasQuery;
        /// <summary>
        /// These are sub-handlers for records the import delegates. _pfjEndHandler is called by
        /// both CriarNotaFiscalEntrega and CriarNotaFiscalColeta, and each call creates its own
        /// address.
        /// </summary>
        private readonly ICommandHandler<AddTbcTransportadoraCommand, TbcTransportadora> _transpHandler;
        private readonly ICommandHandler<AddNotaFiscalXmlCommand, ICollection<LnfNotaFiscalXml>> _nfXmlHandler;
        private readonly ICommandHandler<AddNotaFiscalPagamentoCommand, List<LnfNotaFiscalPagamento>> _nfPgtoHandler;
        private readonly ICommandHandler<AddNotaFiscalCupomReferenciadoCommand, ICollection<LnfNotaFiscalCupomReferenciado>> _nfCumpomRHandler;
        private readonly ICommandHandler<AddPfjEnderecoCommand, TbcPfjEndereco> _pfjEndHandler;
        /// <summary>
        /// The constructor only stores the injected dependencies; it does no work and no
        /// validation.
        /// </summary>
        public AddNotaFiscalSaidaCommandHandler(
            NeoXContext context,
            IMapper mapper,
            IPfjQuery pfjQuery,
            ILnfNotaFiscalSaidaQuery notaFiscalSaidaQuery,
            ILcfCodEspecificadorStQuery lcfCodEspecificadorStQuery,
            ILcfClassificacaoFiscalQuery lcfClassificacaoFiscalQuery,
            IMvdDocumentoSerieFilialQuery mvdDocumentoSerieFilialQuery,
            ILjvLojaQuery ljvLojaQuery,
            ILcfImpostoQuery lcfImpostoQuery,
            ILcfRegraCfopQuery lcfRegraCfopQuery,
            IAtendimentoRepository atendimentoRepository,
            ILcfModeloFiscalQuery lcfModeloFiscalQuery,
            ILnfNotaFiscalRelacionadoQuery lnfNotaFiscalRelacionadoQuery,
            ITbcUnidadeMedidasQuery tbcUnidadeMedidasQuery,
            ITbcFilialQuery tbcFilialQuery,
            IPrdItemFiscalRepository prdItemFiscalRepository,
            ILjvPedidoQuery ljvPedidoQuery,
            ILjvLojasQuery ljvLojasQuery,
            ICommandHandler<AddTbcTransportadoraCommand, TbcTransportadora> transpHandler,
            ICommandHandler<AddNotaFiscalXmlCommand, ICollection<LnfNotaFiscalXml>> nfXmlHandler,
            ICommandHandler<AddNotaFiscalPagamentoCommand, List<LnfNotaFiscalPagamento>> nfPgtoHandler,
            ICommandHandler<AddNotaFiscalCupomReferenciadoCommand, ICollection<LnfNotaFiscalCupomReferenciado>> nfCumpomRHandler,
            ICommandHandler<AddPfjEnderecoCommand, TbcPfjEndereco> pfjEndHandler
            )
        {
            _context = context;
            _mapper = mapper;
            _pfjQuery = pfjQuery;
            _notaFiscalSaidaQuery = notaFiscalSaidaQuery;
            _lcfCodEspecificadorStQuery = lcfCodEspecificadorStQuery;
            _lcfClassificacaoFiscalQuery = lcfClassificacaoFiscalQuery;
            _mvdDocumentoSerieFilialQuery = mvdDocumentoSerieFilialQuery;
            _ljvLojaQuery = ljvLojaQuery;
            _lcfImpostoQuery = lcfImpostoQuery;
            _lcfRegraCfopQuery = lcfRegraCfopQuery;
            _atendimentoRepository = atendimentoRepository;
            _lcfModeloFiscalQuery = lcfModeloFiscalQuery;
            _lnfNotaFiscalRelacionadoQuery = lnfNotaFiscalRelacionadoQuery;
            _tbcUnidadeMedidasQuery = tbcUnidadeMedidasQuery;
            _tbcFilialQuery = tbcFilialQuery;
            _prdItemFiscalRepository = prdItemFiscalRepository;
            _ljvPedidoQuery = ljvPedidoQuery;
            _ljvLojasQuery = ljvLojasQuery;
            _transpHandler = transpHandler;
            _nfXmlHandler = nfXmlHandler;
            _nfPgtoHandler = nfPgtoHandler;
            _nfCumpomRHandler = nfCumpomRHandler;
            _pfjEndHandler = pfjEndHandler;
        }

        /// <summary>
        /// Handle is not async, so the authorization check and the mapping throw directly to the
        /// caller. Failures inside ImportaNotaSaida surface through the returned Task instead.
        /// </summary>
        public Task<LnfNotaFiscalSaida> Handle(AddNotaFiscalSaidaCommand request, CancellationToken cancellationToken = default)
        {
            // Sets en-US on the current thread, so the culture-sensitive parsing and formatting
            // that follow, such as decimal values in the mapping, use a dot as the decimal
            // separator. The setting stays on the thread after Handle returns.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            // Lowercasing makes the test case-insensitive, so any XML containing "<nfeProc" passes
            // and a bare NFe without the protocol wrapper is rejected. The check is a plain text
            // search, not an XML parse, and a null Xml throws before this message can be raised.
            if (!request.Xml.ToLower().Contains("<nfeproc"))
                throw new AppException("Nota não foi autorizada!");
            

            // The mapped TEnviNFe is the single source for every part built later; each step reads
            // its data from nota.NFe.infNFe.
            TEnviNFe nota = _mapper.Map<TEnviNFe>(request);

            return ImportaNotaSaida(nota, request.IdBeltaro, request.IdMelravia, request.CodLoja, request.NumeroPedido, request.LxOrigemNf);
        }

        /// <summary>
        /// numeroPedido and lxorigemnf are optional. The header is created first because every
        /// later step reads its ids, IdBeltaro and destinatario, and writes its navigation
        /// collections.
        /// </summary>
        public async Task<LnfNotaFiscalSaida> ImportaNotaSaida(TEnviNFe nota, int idBeltaro, int idMelravia, string codLoja, string numeroPedido = null, short? lxorigemnf = null)
        {
            var notaSaida = await AddNotaFiscalSaidaAsync(nota, lxorigemnf, idBeltaro);

            LjvPedido pedido = null;
            // The sales order is looked up only when an order number is given and the header's
            // IdOperacaoFinalidade equals 2000990. Otherwise pedido stays null, and null is passed
            // to the procedure as the order id.
            if (!string.IsNullOrEmpty(numeroPedido) && notaSaida.IdOperacaoFinalidade == 2000990)
            {
                if (string.IsNullOrWhiteSpace(codLoja))
                    throw new AppException("CodLoja não informado!");

                // codLoja identifies the store, but the order query filters on the store's IdLoja,
                // not on the code.
                var loja = await _ljvLojasQuery.ByCodLoja(codLoja).AsQueryable().FirstOrDefaultAsync();

                if (loja is null)
                    throw new AppException($"Loja inválida. CodLoja: {codLoja}");

                // AsNoTracking keeps the order out of the change tracker, so the SaveChangesAsync
                // below never writes it. Only its IdPedido is used.
                pedido = await _ljvPedidoQuery
                    .ByIdMelraviaIdBeltaroNumeroPedidoIdLoja(idMelravia, idBeltaro, numeroPedido, loja.IdLoja)
                    .AsQueryable()
                    .AsNoTracking()
                    .FirstOrDefaultAsync();

                if (pedido is null)
                    throw new AppException($"Pedido de Venda não encontrado. NumeroPedido: {numeroPedido}");
            }

            // Items must be assigned before ResolveNotaFiscalSaidaRelacionada runs, because that
            // method iterates LnfNotaFiscalItemSaidas to create the item links.
            notaSaida.LnfNotaFiscalItemSaidas = CriaNotaFiscalItemSaida(notaSaida, nota);
            notaSaida.LnfNotaFiscalSaidaFaturas = CriaNotaFiscalFatura(notaSaida, nota);
            notaSaida.LnfNotaFiscalPagamentos = await CriaNotaFiscalPagamento(notaSaida, nota);
            notaSaida.LnfNotaFiscalXmls = await CriaNotaFiscalXML(notaSaida, nota);
            notaSaida.LnfNotaFiscalCupomReferenciados = await CriaNotaFiscalCupomReferenciado(notaSaida, nota);
            // Pickup and delivery addresses are created through the address handler before the
            // save. Each call returns null when the XML lacks the block or the invoice has no
            // TbcPfjDestinatario.
            notaSaida.IdPfjEnderecoColeta = await CriarNotaFiscalColeta(notaSaida, nota);
            notaSaida.IdPfjEnderecoEntrega = await CriarNotaFiscalEntrega(notaSaida, nota);
            // RatearPesoNF returns the note, and the reassignment keeps notaSaida pointing at
            // whichever instance it returns.
            notaSaida = RatearPesoNF(notaSaida, nota);

            // ValidaNotaFiscalSaida returns its argument as is, and its result is not used here,
            // so this call leaves notaSaida unchanged.
            ValidaNotaFiscalSaida(notaSaida);

            // Related invoices are resolved only when no referenced coupon was attached, which
            // covers both a null and an empty collection.
            if (notaSaida.LnfNotaFiscalCupomReferenciados == null || (notaSaida.LnfNotaFiscalCupomReferenciados != null && notaSaida.LnfNotaFiscalCupomReferenciados.Count == 0))
            {
                notaSaida = ResolveNotaFiscalSaidaRelacionada(notaSaida, nota);
            }

            // HasChanges skips the database round trip when nothing was added or modified.
            if (_context.ChangeTracker.HasChanges())
                await _context.SaveChangesAsync();

            // NfNumero.Value and DataEmissao.Value throw InvalidOperationException if the header
            // left them null. This call runs after the save, so the note's rows are already
            // persisted when the procedure receives its number, series and date.
            _atendimentoRepository.ExecProcGeraAtendimentoNota(notaSaida.IdBeltaro, notaSaida.IdFilialPfj,
                notaSaida.NfNumero.Value, notaSaida.NfSerie, notaSaida.DataEmissao.Value, pedido?.IdPedido);

            return notaSaida;
        }

        /// <summary>
        /// Turns the NFref entries into LnfNotaFiscalRelacionado records and links every output item
        /// to each of them, with a relation type chosen by the invoice's emission purpose. When there are no
        /// references, the invoice is returned unchanged.
        /// </summary>
        private LnfNotaFiscalSaida ResolveNotaFiscalSaidaRelacionada(LnfNotaFiscalSaida notaSaida, TEnviNFe nota)
        {
            // notaRelacionada is declared outside the loop. An NFref whose kind matches no case
            // therefore leaves it holding the previous entry's object, and the Contains check at
            // the end of each pass stops that object from being added twice.
            LnfNotaFiscalRelacionado notaRelacionada = null;

            // Each NFref entry builds a notaRelacionada that is collected in notasRelacionadas, so
            // every reference is saved and linked to the items, while temReferencia stays true if
            // any entry matched.
            var notaFiscalRelacionada = nota.NFe.infNFe.ide.NFref;
            var temReferencia = false;
            var notasRelacionadas = new List<LnfNotaFiscalRelacionado>();

            if (notaFiscalRelacionada != null && notaFiscalRelacionada.Length > 0)
            {
                foreach (var notaRelacionadaProd in notaFiscalRelacionada)
                {
                    switch (notaRelacionadaProd.ItemElementName)
                    {
                        case ItemChoiceType1.refNFe:
                            try
                            {
                                // The access key is sliced at fixed offsets: characters 2-5 hold
                                // year and month (AAMM), 6-19 the issuer CNPJ, 20-21 the model,
                                // 22-24 the series and 25-33 the number. A key shorter than 34
                                // characters, or a null Item, throws inside the try, and the catch
                                // turns that into an AppException.
                                string chaveNfe = notaRelacionadaProd.Item.ToString();
                                var aaMmChave = chaveNfe.Substring(2, 4);
                                var cnpjEmitenteChave = chaveNfe.Substring(6, 14);
                                var modeloChave = chaveNfe.Substring(20, 2);
                                var serieChave = chaveNfe.Substring(22, 3);
                                var numeroChave = chaveNfe.Substring(25, 9);
                                if (!string.IsNullOrEmpty(chaveNfe))
                                {
                                    // Leading zeros are trimmed from the number, so "000001234"
                                    // becomes "1234". The refNF case keeps nNF exactly as given.
                                    notaRelacionada = new LnfNotaFiscalRelacionado
                                    {
                                        ChaveAcessoNf = chaveNfe,
                                        CnpjEmitenteNf = cnpjEmitenteChave,
                                        NumeroNf = !string.IsNullOrEmpty(numeroChave) ? numeroChave.TrimStart('0') : string.Empty,
                                        SerieNf = serieChave,
                                        IdBeltaro = notaSaida.IdBeltaro,
                                    };

                                    if (!string.IsNullOrEmpty(aaMmChave) && aaMmChave.Length == 4)
                                    {
                                        // The date is rebuilt as the first day of the key's month.
                                        // For example, AAMM "2403" gives the text "01-03-24",
                                        // which "dd-MM-yy" parses as day 1, month 3, two-digit
                                        // year 24. The "{0:dd-MM-YY}" specifier has no effect on a
                                        // string argument, so the composed text passes through
                                        // unchanged. An invalid month such as "13" makes
                                        // ParseExact throw, which the catch here rethrows as
                                        // AppException.
                                        notaRelacionada.DataEmissaoNf = DateTime.ParseExact(
                                            string.Format("{0:dd-MM-YY}", "01-" + aaMmChave.Substring(2, 2) + "-" + aaMmChave.Substring(0, 2)), "dd-MM-yy", CultureInfo.InvariantCulture);
                                    }

                                    if (!string.IsNullOrEmpty(modeloChave))
                                    {
                                        // The model code from the key is resolved to a fiscal
                                        // model id. When no model is found, IdModeloFiscal stays
                                        // null, and the database lookup for an existing related
                                        // invoice is later skipped.
                                        var modeloFiscal = GetModeloFiscal(modeloChave);
                                        if (modeloFiscal != null)
                                            notaRelacionada.IdModeloFiscal = modeloFiscal.IdModeloFiscal;
                                    }

                                    if (!string.IsNullOrEmpty(cnpjEmitenteChave))
                                    {
                                        // The issuer is linked only if a registered party has that
                                        // CNPJ; otherwise IdPfjEmitente stays unset.
                                        var pfjEmitente = _pfjQuery.ByCnpjCpf(cnpjEmitenteChave).AsQueryable().FirstOrDefault();
                                        if (pfjEmitente != null)
                                            notaRelacionada.IdPfjEmitente = pfjEmitente.IdPfj;
                                    }

                                    temReferencia = true;
                                }
                            }
                            catch { throw new AppException("Não foi possível identificar a chave refNFe no xml."); }

                            break;
                        case ItemChoiceType1.refNF:
                            // The cast expects Item to be a TNFeInfNFeIdeNFrefRefNF whenever the
                            // element name is refNF. This branch has no try, so a failed date
                            // parse propagates as a FormatException rather than an AppException.
                            var notaReferencia = (TNFeInfNFeIdeNFrefRefNF)notaRelacionadaProd.Item;

                            notaRelacionada = new LnfNotaFiscalRelacionado
                            {
                                CnpjEmitenteNf = notaReferencia.CNPJ,
                                NumeroNf = notaReferencia.nNF,
                                SerieNf = notaReferencia.serie,
                                IdBeltaro = notaSaida.IdBeltaro
                            };

                            if (!string.IsNullOrEmpty(notaReferencia.AAMM) && notaReferencia.AAMM.Length == 4)
                            {
                                // Same first-of-month rule: AAMM "1911" yields "01-11-19", which
                                // is day 1, month 11, year 19.
                                notaRelacionada.DataEmissaoNf = DateTime.ParseExact(
                                    string.Format("{0:dd-MM-YY}", "01-" + notaReferencia.AAMM.Substring(2, 2) + "-" + notaReferencia.AAMM.Substring(0, 2)), "dd-MM-yy", CultureInfo.InvariantCulture);
                            }

                            if (!string.IsNullOrEmpty(notaReferencia.mod))
                            {
                                var modeloFiscal = GetModeloFiscal(notaReferencia.mod);
                                if (modeloFiscal != null)
                                    notaRelacionada.IdModeloFiscal = modeloFiscal.IdModeloFiscal;
                            }
                            if (!string.IsNullOrEmpty(notaReferencia.CNPJ))
                            {
                                var pfjEmitente = _pfjQuery.ByCnpjCpf(notaReferencia.CNPJ).AsQueryable().FirstOrDefault();
                                if (pfjEmitente != null)
                                    notaRelacionada.IdPfjEmitente = pfjEmitente.IdPfj;
                            }

                            temReferencia = true;
                            break;
                        case ItemChoiceType1.refNFP:
                            // Referenciar NF Produtor Rural 
                            var notaReferenciaProdutor = (TNFeInfNFeIdeNFrefRefNFP)notaRelacionadaProd.Item;

                            // For a producer invoice, the CNPJ is taken only when Item holds a
                            // CNPJ; otherwise CnpjEmitenteNf is null and no issuer lookup is done.
                            // Commas and dots are stripped from the number, so "1.234" becomes
                            // "1234", and an empty nNF or serie becomes null.
                            notaRelacionada = new LnfNotaFiscalRelacionado
                            {
                                CnpjEmitenteNf = notaReferenciaProdutor.ItemElementName == ItemChoiceType.CNPJ ? notaReferenciaProdutor.Item : null,
                                NumeroNf = !string.IsNullOrEmpty(notaReferenciaProdutor.nNF) ? notaReferenciaProdutor.nNF.Replace(",", "").Replace(".", "").Trim() : null,
                                SerieNf = !string.IsNullOrEmpty(notaReferenciaProdutor.serie) ? notaReferenciaProdutor.serie : null,
                                IdBeltaro = notaSaida.IdBeltaro
                            };

                            if (!string.IsNullOrEmpty(notaReferenciaProdutor.AAMM) && notaReferenciaProdutor.AAMM.Length == 4)
                            {
                                notaRelacionada.DataEmissaoNf = DateTime.ParseExact(
                                    string.Format("{0:dd-MM-YY}", "01-" + notaReferenciaProdutor.AAMM.Substring(2, 2) + "-" + notaReferenciaProdutor.AAMM.Substring(0, 2)), "dd-MM-yy", CultureInfo.InvariantCulture);
                            }

                            if (!string.IsNullOrEmpty(notaReferenciaProdutor.mod))
                            {
                                var modeloFiscal = GetModeloFiscal(notaReferenciaProdutor.mod);
                                if (modeloFiscal != null)
                                    notaRelacionada.IdModeloFiscal = modeloFiscal.IdModeloFiscal;
                            }
                            if (notaReferenciaProdutor.ItemElementName == ItemChoiceType.CNPJ)
                            {
                                var pfjEmitente = _pfjQuery.ByCnpjCpf(notaReferenciaProdutor.Item).AsQueryable().FirstOrDefault();
                                if (pfjEmitente != null)
                                    notaRelacionada.IdPfjEmitente = pfjEmitente.IdPfj;
                            }

                            temReferencia = true;
                            break;
                    }

                    // Each built entry is collected once, in NFref order. The first element later
                    // has a special role when the item links are assembled.
                    if (notaRelacionada != null && !notasRelacionadas.Contains(notaRelacionada))
                        notasRelacionadas.Add(notaRelacionada);
                }
            }
            // temReferencia is true only when at least one case ran. An absent NFref array, or one
            // with no recognised kinds, leaves the items untouched.
            if (temReferencia)
            {
              foreach (var relacionada in notasRelacionadas)
              {
                notaRelacionada = relacionada;
                LnfNotaFiscalRelacionado notaRelacionadaBanco = null;

                // The lookup for an existing record needs IdModeloFiscal, because
                // GetNotaFiscalRelacionada reads its Value. References without a model are
                // therefore always added as new rows.
                if (notaRelacionada.IdModeloFiscal != null)
                    notaRelacionadaBanco = GetNotaFiscalRelacionada(notaRelacionada);

                // A match already in the database is reused and nothing new is added to the
                // context. The link below then points at the stored record's id.
                if (notaRelacionadaBanco == null)
                    _context.LnfNotaFiscalRelacionados.Add(notaRelacionada);

                foreach (var item in notaSaida.LnfNotaFiscalItemSaidas)
                {
                    var itemNotaFiscalRelacionados = new List<LnfNotaFiscalItemRelacionado>();
                    // For the first related invoice the list starts empty, which drops any links
                    // the item already had. For later ones it starts with the links built in
                    // earlier passes. With two NFref entries, each item ends with two links, one
                    // per related invoice.
                    if (notaRelacionada != notasRelacionadas[0] && item.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidas != null)
                        itemNotaFiscalRelacionados.AddRange(item.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidas);
                    var itemNotaFiscalRelacionado = new LnfNotaFiscalItemRelacionado
                    {
                        IdNotaFiscalItemEntrada = item.IdNotaFiscalItemSaida,
                        IdNotaFiscalRelacionada = notaRelacionadaBanco != null ? notaRelacionadaBanco.IdNotaFiscalRelacionada : notaRelacionada.IdNotaFiscalRelacionada,
                        QtdeItemRelacionada = item.QtdeItem,
                        IdBeltaro = item.IdBeltaro
                    };

                    // The relation type follows the issue purpose. NormalRetorno and Complementar
                    // map to document type Devolucao, and Devolução maps to Venda, each with its
                    // own note type. Any other purpose leaves LxDoctoRelacionado and
                    // LxTipoNfRelacao at their default values.
                    switch (notaSaida.LxFinalidadeEmissaoNf)
                    {
                        case (short)Abstraction.Enumerators.FinalidadeEmissaoNf.NormalRetorno:
                            itemNotaFiscalRelacionado.LxDoctoRelacionado = (short)TipoDocumentoRelacionado.Devolucao;
                            itemNotaFiscalRelacionado.LxTipoNfRelacao = (byte)TipoNotaFiscal.NotaDevolucao;
                            break;
                        case (short)Abstraction.Enumerators.FinalidadeEmissaoNf.Devolução:
                            itemNotaFiscalRelacionado.LxDoctoRelacionado = (short)TipoDocumentoRelacionado.Venda;
                            itemNotaFiscalRelacionado.LxTipoNfRelacao = (byte)TipoNotaFiscal.NotaDevolucaoTotal;
                            break;
                        case (short)Abstraction.Enumerators.FinalidadeEmissaoNf.Complementar:
                            itemNotaFiscalRelacionado.LxDoctoRelacionado = (short)TipoDocumentoRelacionado.Devolucao;
                            itemNotaFiscalRelacionado.LxTipoNfRelacao = (byte)TipoNotaFiscal.NF_DEVOLUCAO;
                            break;
                    }

                    itemNotaFiscalRelacionados.Add(itemNotaFiscalRelacionado);
                    // The same list is assigned to both item navigation
                    // collections.
                    item.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidas = itemNotaFiscalRelacionados;
                    item.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidaRelacionadas = itemNotaFiscalRelacionados;
                }
              }
            }

            return notaSaida;
        }

        /// <summary>
        /// Looks up a stored related invoice by series, number, issuer CNPJ, model and access key.
        /// IdModeloFiscal must be set, since .Value throws on null.
        /// </summary>
        private LnfNotaFiscalRelacionado GetNotaFiscalRelacionada(LnfNotaFiscalRelacionado notaRelacionada)
        {
            return _lnfNotaFiscalRelacionadoQuery.NotaFiscalRelacionada(
                        notaRelacionada.SerieNf, notaRelacionada.NumeroNf, notaRelacionada.CnpjEmitenteNf, notaRelacionada.IdModeloFiscal.Value, notaRelacionada.ChaveAcessoNf);
        }

        /// <summary>
        /// Builds a delivery address for the invoice recipient from the XML entrega block and
        /// returns its id. It returns null (the default for int?) when the block or the recipient
        /// is missing.
        /// </summary>
        private async Task<int?> CriarNotaFiscalEntrega(LnfNotaFiscalSaida notaSaida, TEnviNFe nota)
        {
            var entrega = nota.NFe.infNFe.entrega;

            if (entrega != null && notaSaida.TbcPfjDestinatario != null)
            {
                // The address is stored under the recipient's IdPfj, with type ENTREGA and street
                // type RUA fixed, and is flagged neither principal nor in use. UF holds the enum
                // value's ToString text.
                var enderecoEntrega = await this._pfjEndHandler.Handle(new AddPfjEnderecoCommand()
                {
                    IdBeltaro = notaSaida.IdBeltaro,
                    Endereco = new TbcPfjEndereco()
                    {
                        LxTipoEndereco = (byte)Abstraction.Enumerators.TipoEndereco.ENTREGA,
                        LxTipoLogradouro = (byte)Abstraction.Enumerators.TipoLogradouro.RUA,
                        Logradouro = entrega.xLgr,
                        Numero = entrega.nro,
                        Bairro = entrega.xBairro,
                        Complemento = entrega.xCpl,
                        Municipio = entrega.xMun,
                        Uf = entrega.UF.ToString(),
                        IndicaEnderecoUltilizado = false,
                        IndicaPrincipal = false,
                        Inativo = false,
                        IdPfj = notaSaida.TbcPfjDestinatario.IdPfj,
                        IdBeltaro = notaSaida.IdBeltaro,
                    }
                });

                // A null result or a non-positive id also yields null, so IdPfjEnderecoEntrega
                // stays empty.
                if (enderecoEntrega != null && enderecoEntrega.IdPfjEndereco > 0)
                    return enderecoEntrega.IdPfjEndereco;
                else
                    return default;
            }
            else
                return default;
        }

        /// <summary>
        /// Works like CriarNotaFiscalEntrega but reads the retirada block. The resulting address is
        /// also typed ENTREGA, and its id becomes IdPfjEnderecoColeta.
        /// </summary>
        private async Task<int?> CriarNotaFiscalColeta(LnfNotaFiscalSaida notaSaida, TEnviNFe nota)
        {
            var coleta = nota.NFe.infNFe.retirada;

            if (coleta != null && notaSaida.TbcPfjDestinatario != null)
            {
                var endereco = await this._pfjEndHandler.Handle(new AddPfjEnderecoCommand()
                {
                    IdBeltaro = notaSaida.IdBeltaro,
                    Endereco = new TbcPfjEndereco()
                    {
                        LxTipoEndereco = (byte)Abstraction.Enumerators.TipoEndereco.ENTREGA,
                        LxTipoLogradouro = (byte)Abstraction.Enumerators.TipoLogradouro.RUA,
                        Logradouro = coleta.xLgr,
                        Numero = coleta.nro,
                        Bairro = coleta.xBairro,
                        Complemento = coleta.xCpl,
                        Municipio = coleta.xMun,
                        Uf = coleta.UF.ToString(),
                        IndicaEnderecoUltilizado = false,
                        IndicaPrincipal = false,
                        Inativo = false,
                        IdPfj = notaSaida.TbcPfjDestinatario.IdPfj,
                        IdBeltaro = notaSaida.IdBeltaro,
                    }
                });
                // Only a positive id is returned; otherwise null is returned and the pickup
                // address stays unset on the invoice.
                if (endereco.IdPfjEndereco > 0)
                    return endereco.IdPfjEndereco;
                else
                    return null;
            }
            return null;
        }

        /// <summary>
        /// Returns the instance it receives without reading or changing it. Because it is public
        /// and static, it can be called without a handler instance.
        /// </summary>
        public static LnfNotaFiscalSaida ValidaNotaFiscalSaida(LnfNotaFiscalSaida notaSaida)
        {
            return notaSaida;
        }
    }
}
