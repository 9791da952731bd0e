using AutoMapper;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.Helpers;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Logging;
using System.Collections.Concurrent;
using System.Data;
using System.Linq.Expressions;

namespace Beltaro.TeltaRen.Domain.CommandHandlers
{
    /// <summary>
    /// The injected context is the one whose transaction Handle opens. The four injected command
    /// handlers persist customers, ECF documents, SAT coupons and invoices for the sale. An
    /// instance keeps per-call state in lxTipoAtendimentoEnum.
    /// </summary>
    public class AddLojaVendaCommandHandler(
    TeltaRenContext context,
    IMapper mapper,
    IIntermediadorLoja intermediadorLoja,
    IProdutosBarraQuery produtosBarraQuery,
    IFilialQuery filialQuery,
    ILojaVendedoresQuery lojaVendedoresQuery,
    ICredenciadoraCartaoQuery credenciadoraCartaoQuery,
    ILojaCfSatQuery lojaCfSatQuery,
    IAdministradoraCartaoQuery administradoraCartaoQuery,
    ISerieNfQuery serieNfQuery,
    IOperacaoVendaQuery operacaoVendaQuery,
    ILojaTerminaisQuery lojaTerminaisQuery,
    IEcfTaxExceptionRepository ecfTaxExceptionRepository,
    ILojaVendumQuery lojaVendumQuery,
    ILogger<AddLojaVendaCommandHandler> logger,
    ICommandHandler<AddClienteVarejoCommand, ClientesVarejo> clientesVarejoHandler,
    ICommandHandler<AddLjDocumentoEcfCommand, LjDocumentoEcf> ljDocEcfHandler,
    ICommandHandler<AddLojaCFSatCommand, LojaCfSat> ljcfSatHandler,
    ICommandHandler<AddLojaNotaFiscalCommand, LojaNotaFiscal> ljNotaFiscalHander
    ) : ICommandHandler<AddLojaVendaCommand, LojaVendaPgto>
    {
        /// <summary>
        /// Locks for SAT coupons, keyed by "CfNumero-Terminal-IdEquipamento". The field is static,
        /// so the locks are shared by every handler instance in the process. Each lock allows one
        /// holder, and SetDocFiscalCFe removes the entry after each use.
        /// </summary>
        private static readonly ConcurrentDictionary<string, SemaphoreSlim> cfSatLocks = new();
        /// <summary>
        /// Per-attendance locks keyed by the attendance id converted to int. Being static, they
        /// serialise concurrent Handle calls for the same sale across all handler instances, while
        /// different attendances run in parallel.
        /// </summary>
        private static readonly ConcurrentDictionary<int, SemaphoreSlim> _semaphoreDictionary = new();

        /// <summary>
        /// Set by Handle from request.LxTipoAtendimento and read by VincularDadosNFENFCe to place
        /// an automatically cancelled model 55 note. Only Venda, Cancelamento and TrocaEntrada are
        /// assigned. Any other value, or a null, leaves whatever the field already held, which is 0
        /// on a fresh instance.
        /// </summary>
        private int lxTipoAtendimentoEnum;

        /// <summary>
        /// Returns the merged LojaVendaPgto after commit. ArgumentException is thrown for an
        /// unknown branch or store, terminal, sale operation, product barcode, seller or card
        /// administrator, for an unregistered intermediary, and for a sale whose parcel changes
        /// were already applied.
        /// </summary>
        public async Task<LojaVendaPgto> Handle(AddLojaVendaCommand request, CancellationToken cancellationToken = default)
        {
            ClientesVarejo cliente = null;
            // The SemaphoreSlim argument is built on every call, even when the key already exists;
            // GetOrAdd then returns the stored one and the new instance is dropped.
            var semaphore = _semaphoreDictionary.GetOrAdd(Convert.ToInt32(request.IdAtendimento), new SemaphoreSlim(1, 1));

            // Only the store code, the branch name and the registered state (Uf) are projected.
            // The name feeds the intermediary, customer and tax lookups; the state feeds the tax
            // exception lookup.
            var dadosFilial = await filialQuery.ById(request.CodigoFilial).AsQueryable()
                .Select(x => new
                {
                    x.LojasVarejo.CodigoFilial,
                    x.LojasVarejo.Filial,
                    x.CadastroCliFor.Uf
                })
                .FirstOrDefaultAsync(cancellationToken);

            // Both checks run before the lock is taken, so a bad branch fails without touching the
            // semaphore or opening a transaction.
            if (dadosFilial == null)
            {
                throw new ArgumentException($"Filial {request.CodigoFilial} não encontrada!");
            }

            if (string.IsNullOrEmpty(dadosFilial.CodigoFilial))
            {
                throw new ArgumentException($"Loja {request.CodigoFilial} não encontrada!");
            }

            // Waits at most 30 minutes for the permit. A cancellation while waiting throws before
            // the try block, so the finally that releases the lock is not reached for it.
            await semaphore.WaitAsync(TimeSpan.FromMinutes(30), cancellationToken);
            // A semaphore dropped from the map while this caller waited is given back and the
            // current one is taken instead.
            while (!_semaphoreDictionary.TryGetValue(Convert.ToInt32(request.IdAtendimento), out var semaphoreAtual) || semaphoreAtual != semaphore)
            {
                semaphore.Release();
                semaphore = _semaphoreDictionary.GetOrAdd(Convert.ToInt32(request.IdAtendimento), new SemaphoreSlim(1, 1));
                await semaphore.WaitAsync(TimeSpan.FromMinutes(30), cancellationToken);
            }

            // The transaction starts only after the lock is held, so two requests for one
            // attendance never run in overlapping transactions. The using disposes it when Handle
            // exits.
            using var transacao = await context.Database.BeginTransactionAsync(cancellationToken);

            try
            {
                // Whether this call updates or creates depends on this lookup. An existing sale
                // later supplies the ticket, cash entry and branch code, so its keys stay the
                // same.
                var vendaExistente = await lojaVendumQuery.ByIdAtendimento(request.IdAtendimento).AsQueryable().FirstOrDefaultAsync(cancellationToken);

                // An existing sale is frozen once any parcel log for its cash entry, branch and
                // terminal has AlteracaoEfetivada set. New sales skip this check.
                if (vendaExistente != null && await ValidarAlteracaoParcelas(vendaExistente.LancamentoCaixa, vendaExistente.CodigoFilial, vendaExistente.Terminal, context))
                {
                    throw new ArgumentException($"A venda do atendimento {request.IdAtendimento} não pode ser modificada. Motivo: o caixa correspondente já foi integrado.");
                }

                if (request.Cliente != null)
                {
                    // The sale date without time becomes the customer's last purchase when it is
                    // later than the stored one.
                    cliente = await SetCliente(request.Cliente, dadosFilial.Filial, request.CpfcnpjCliente, request.Data.Date);
                }

                // This payment header is the root entity later passed to context.Merge; the sale
                // record hangs off it through LojaVendumNavigation.
                var entidade = mapper.Map<LojaVendaPgto>(request);

                decimal ValorCancelado = 0;
                if (request.DataHoraCancelamento == null)
                {
                    request.ValorCancelado = 0;
                    entidade.ValorCancelado = 0;
                }
                else if (request.ValorCancelado > 0)
                {
                    ValorCancelado = request.ValorCancelado;

                    if (request.Desconto > 0)
                    {
                        ValorCancelado -= request.Desconto;
                    }
                }

                // The switch only copies the same enum member as an int; an unlisted member falls
                // through with no assignment.
                if (request.LxTipoAtendimento is not null)
                {
                    switch (request.LxTipoAtendimento)
                    {
                        case LxTipoAtendimento.Venda:
                            lxTipoAtendimentoEnum = (int)LxTipoAtendimento.Venda;
                            break;
                        case LxTipoAtendimento.Cancelamento:
                            lxTipoAtendimentoEnum = (int)LxTipoAtendimento.Cancelamento;
                            break;
                        case LxTipoAtendimento.TrocaEntrada:
                            lxTipoAtendimentoEnum = (int)LxTipoAtendimento.TrocaEntrada;
                            break;
                    }
                }

                // The terminal must exist for the resolved store code, or the sale is rejected.
                // The request's terminal is trimmed for the lookup.
                var lojaTerminalResult = await lojaTerminaisQuery.ByCodigoLojaAndTerminal(dadosFilial.CodigoFilial, request.Terminal.Trim()).AsQueryable().FirstOrDefaultAsync();
                if (lojaTerminalResult == null)
                {
                    throw new ArgumentException($"O Terminal {request.Terminal.Trim()} não foi encontrado na filial {request.CodigoFilial.Trim()}!");
                }


                // Stays null when the request has no intermediary. When GetIntermediador runs but
                // the CNPJ is empty, it returns 0 instead, and the sale record gets 0 rather than
                // null.
                int? idIntermediador = null;
                var pgtoIntermediador = false;
                if (request.Intermediador != null)
                {
                    var resultadoIntermediador = await GetIntermediador(context, request, dadosFilial.Filial, cancellationToken);
                    idIntermediador = resultadoIntermediador.idIntermediador;
                    pgtoIntermediador = resultadoIntermediador.pgtoIntermediador;
                }

                // The sale operation code must already be registered, or nothing is written.
                var tipoOperaçaoResult = await operacaoVendaQuery.GetByCodOperacao(request.OperacaoVenda).AsQueryable().FirstOrDefaultAsync(cancellationToken);
                if (tipoOperaçaoResult == null)
                {
                    throw new ArgumentException($"Operação venda {request.OperacaoVenda} não cadastrada");
                }

                var ticket = string.Empty;
                var lancamentoCaixa = string.Empty;
                var codigoFilial = string.Empty;
                // For an update, the stored branch code is used as it stands; for a new sale, the
                // request's code is trimmed.
                if (vendaExistente != null)
                {
                    ticket = vendaExistente.Ticket;
                    lancamentoCaixa = vendaExistente.LancamentoCaixa;
                    codigoFilial = vendaExistente.CodigoFilial;
                }
                else
                {
                    codigoFilial = request.CodigoFilial.Trim();
                }

                // The store code from the branch lookup overrides both cases when it differs from
                // the trimmed request code. Sale, products, parcels and coupons then all use the
                // looked-up code.
                if (request.CodigoFilial.Trim() != dadosFilial.CodigoFilial.Trim())
                {
                    codigoFilial = dadosFilial.CodigoFilial;
                }

                // A ticket is generated only for new sales, or for stored sales whose ticket is
                // blank.
                if (string.IsNullOrWhiteSpace(ticket))
                {
                    ticket = SequenceHelper.GenNextTicket();
                }

                // Holds the incoming values. For a new sale it is attached as is; for an update
                // its fields are copied onto the tracked existing record.
                var lojaVendumRequest = mapper.Map<LojaVendum>(request);

                // Generated numbers are retried until no sale in the same branch and terminal
                // already uses one. The key is then unique for that pair before the insert.
                if (string.IsNullOrWhiteSpace(lancamentoCaixa))
                {
                    do
                    {
                        lancamentoCaixa = SequenceHelper.GenLancamentoCaixa();
                    } while (await context.LojaVenda.AnyAsync(i => i.LancamentoCaixa == lancamentoCaixa && i.CodigoFilial == codigoFilial && i.Terminal == lojaVendumRequest.Terminal, cancellationToken));
                }

                entidade.CodigoFilial = codigoFilial;
                entidade.LancamentoCaixa = lancamentoCaixa;

                // With no customer in the request, the sale has no customer code.
                lojaVendumRequest.CodigoCliente = cliente?.CodigoCliente;
                lojaVendumRequest.CodigoFilial = codigoFilial;
                lojaVendumRequest.CodigoFilialPgto = codigoFilial;
                lojaVendumRequest.Ticket = ticket;
                lojaVendumRequest.Vendedor = request.CodigoVendedor;
                lojaVendumRequest.LancamentoCaixa = lancamentoCaixa;
                lojaVendumRequest.DataHoraCancelamento = request.DataHoraCancelamento;
                lojaVendumRequest.IdIntermediador = idIntermediador;
                lojaVendumRequest.PgtoIntermediador = pgtoIntermediador;

                // Any line with a positive quantity or cancelled quantity builds the product rows
                // and their seller list.
                if (request.LojaVendaProduto?.Any(w => w.Qtde > 0 || w.QtdeCancelada > 0) == true)
                {
                    var (lojaVendaProdutos, vendedores) = await SetVendaProdutos(request, ticket, codigoFilial, dadosFilial.Filial, dadosFilial.Uf);

                    lojaVendumRequest.LojaVendaProdutos = lojaVendaProdutos;
                    lojaVendumRequest.LojaVendaVendedores = vendedores;
                }

                // Lines with negative quantities also build exchange rows. SetVendaProdutos then
                // runs again only for its seller list, which replaces the one set above; the
                // products from this second call are dropped. Example: items with quantities +1
                // and -1 run both blocks, keep the products from the first call and the sellers
                // from the second.
                if (request.LojaVendaProduto?.Any(w => w.Qtde < 0 || w.QtdeCancelada < 0) == true)
                {
                    lojaVendumRequest.LojaVendaTrocas = await SetVendaTroca(request, ticket, codigoFilial);

                    var (_, vendedores) = await SetVendaProdutos(request, ticket, codigoFilial, dadosFilial.Filial, dadosFilial.Uf);

                    lojaVendumRequest.LojaVendaVendedores = vendedores;
                }

                lojaVendumRequest.ValorCancelado = ValorCancelado;

                // Copying field by field keeps the tracked record and its keys. Ticket,
                // LancamentoCaixa, CodigoFilial and DataVenda are not among the copied fields, so
                // they keep their stored values.
                if (vendaExistente != null)
                {
                    vendaExistente.CodigoCliente = lojaVendumRequest.CodigoCliente;
                    vendaExistente.CodigoFilialPgto = lojaVendumRequest.CodigoFilialPgto;
                    vendaExistente.Vendedor = lojaVendumRequest.Vendedor;
                    vendaExistente.DataHoraCancelamento = lojaVendumRequest.DataHoraCancelamento;
                    vendaExistente.IdIntermediador = lojaVendumRequest.IdIntermediador;
                    vendaExistente.PgtoIntermediador = lojaVendumRequest.PgtoIntermediador;
                    vendaExistente.CodigoDesconto = lojaVendumRequest.CodigoDesconto;
                    vendaExistente.Periodo = lojaVendumRequest.Periodo;
                    vendaExistente.DataDigitacao = lojaVendumRequest.DataDigitacao;
                    vendaExistente.OperacaoVenda = lojaVendumRequest.OperacaoVenda;
                    vendaExistente.CodigoTabPreco = lojaVendumRequest.CodigoTabPreco;
                    vendaExistente.Comissao = lojaVendumRequest.Comissao;
                    vendaExistente.Desconto = lojaVendumRequest.Desconto;
                    vendaExistente.QtdeTotal = lojaVendumRequest.QtdeTotal;
                    vendaExistente.ValorTiket = lojaVendumRequest.ValorTiket;
                    vendaExistente.ValorPago = lojaVendumRequest.ValorPago;
                    vendaExistente.ValorVendaBruta = lojaVendumRequest.ValorVendaBruta;
                    vendaExistente.ValorTroca = lojaVendumRequest.ValorTroca;
                    vendaExistente.QtdeTrocaTotal = lojaVendumRequest.QtdeTrocaTotal;
                    vendaExistente.TicketImpresso = lojaVendumRequest.TicketImpresso;
                    vendaExistente.Terminal = lojaVendumRequest.Terminal;
                    vendaExistente.GerenteLoja = lojaVendumRequest.GerenteLoja;
                    vendaExistente.GerentePeriodo = lojaVendumRequest.GerentePeriodo;
                    vendaExistente.TerminalPgto = lojaVendumRequest.TerminalPgto;
                    vendaExistente.ValorCancelado = lojaVendumRequest.ValorCancelado;
                    vendaExistente.TotalQtdeCancelada = lojaVendumRequest.TotalQtdeCancelada;
                    vendaExistente.PeriodoFechamento = lojaVendumRequest.PeriodoFechamento;
                    vendaExistente.DataParaTransferencia = lojaVendumRequest.DataParaTransferencia;
                    vendaExistente.Fator = lojaVendumRequest.Fator;
                    vendaExistente.SugestaoCodFormaPgto = lojaVendumRequest.SugestaoCodFormaPgto;
                    vendaExistente.ValorIpi = lojaVendumRequest.ValorIpi;
                    vendaExistente.QtdeItem = lojaVendumRequest.QtdeItem;
                    vendaExistente.MotivoCancelamento = lojaVendumRequest.MotivoCancelamento;
                    vendaExistente.TerminalVerndaSuspensa = lojaVendumRequest.TerminalVerndaSuspensa;
                    vendaExistente.TerminalVendaSuspensa = lojaVendumRequest.TerminalVendaSuspensa;
                    vendaExistente.CodFidelidadePrograma = lojaVendumRequest.CodFidelidadePrograma;
                    vendaExistente.QtdePontosAcumulados = lojaVendumRequest.QtdePontosAcumulados;
                    vendaExistente.QtdePontosResgatados = lojaVendumRequest.QtdePontosResgatados;
                    vendaExistente.CpfCgcEcf = lojaVendumRequest.CpfCgcEcf;
                    vendaExistente.CodFidelidadeResgate = lojaVendumRequest.CodFidelidadeResgate;
                    vendaExistente.ValorFrete = lojaVendumRequest.ValorFrete;
                    vendaExistente.HoraAcumuloFidelidade = lojaVendumRequest.HoraAcumuloFidelidade;
                    vendaExistente.HoraResgateFidelidade = lojaVendumRequest.HoraResgateFidelidade;
                    vendaExistente.IdAcaoCampanha = lojaVendumRequest.IdAcaoCampanha;
                    vendaExistente.IdMotivoDevolucao = lojaVendumRequest.IdMotivoDevolucao;
                    vendaExistente.LxHash = lojaVendumRequest.LxHash;
                    vendaExistente.NsuAcumuloFidelidade = lojaVendumRequest.NsuAcumuloFidelidade;
                    vendaExistente.NsuResgateFidelidade = lojaVendumRequest.NsuResgateFidelidade;
                    vendaExistente.IdIntegracaoReshop = lojaVendumRequest.IdIntegracaoReshop;
                    vendaExistente.DescMeioPgto = lojaVendumRequest.DescMeioPgto;
                    // The child collections are replaced as a whole by the ones just built, not
                    // merged item by item.
                    vendaExistente.LojaVendaProdutos = lojaVendumRequest.LojaVendaProdutos;
                    vendaExistente.LojaVendaVendedores = lojaVendumRequest.LojaVendaVendedores;
                    vendaExistente.LojaVendaTrocas = lojaVendumRequest.LojaVendaTrocas;
                    vendaExistente.LojaVendaVendedores = lojaVendumRequest.LojaVendaVendedores;

                    // The header points at the tracked record, so the merge updates it instead of
                    // inserting a second sale.
                    entidade.LojaVendumNavigation = vendaExistente;
                }
                else
                {
                    entidade.LojaVendumNavigation = lojaVendumRequest;
                }

                // Invoices are persisted first through the invoice handler, carrying the
                // intermediary when one was resolved. Their numbers are then copied onto the
                // header.
                if (request.DocFiscalNfeNfce != null)
                {
                    await SetDocFiscalNFENFCe(request, idIntermediador.GetValueOrDefault(), pgtoIntermediador);

                    VincularDadosNFENFCe(entidade, request.DocFiscalNfeNfce);
                }

                // SetDocFiscalCFe already sets the coupon number and SAT guid while it works.
                // VincularDadosCFeSat then overwrites them with the coupon whose authorisation
                // date is latest.
                if (request.DocFiscalCfeSat != null)
                {
                    var docFiscalCfeSat = await SetDocFiscalCFe(request, cliente, entidade, lancamentoCaixa, codigoFilial);
                    VincularDadosCFeSat(entidade, docFiscalCfeSat);
                }

                // Parcels are built before the ECF block, because SetParcelaEcf stamps the ECF
                // document id onto this same collection.
                if (request.VendaParcelas != null && request.VendaParcelas.Count > 0)
                {
                    entidade.LojaVendaParcelas = await SetVendaParcelas(request, lancamentoCaixa, codigoFilial);
                }

                if (request.DocFiscalEcf != null)
                {
                    var docFiscalEcf = await FillDocumentoEcf(request.DocFiscalEcf, dadosFilial.CodigoFilial);
                    // Ordering by emission time and taking the last entry picks the most recent
                    // ECF document for the header's coupon, equipment and CCF numbers.
                    SetDocEcf(entidade, docFiscalEcf.OrderBy(x => x.DataHoraEmissao).LastOrDefault());

                    SetParcelaEcf(entidade.LojaVendaParcelas, docFiscalEcf);
                }

                // Brings the header's cancelled value in line with the sale record's, as computed
                // from ValorCancelado above.
                entidade.ValorCancelado = lojaVendumRequest.ValorCancelado;

                // Factors are computed on whichever sale record is attached: the tracked existing
                // one or the new one.
                AjusteFatoresLojaVendaProduto(vendaExistente ?? lojaVendumRequest);

                // Merging happens before the parcel logs are queued, so header, children and logs
                // are all written by the single SaveChangesAsync below.
                context.Merge(entidade);

                if (request.LojaVendaParcelasLogCommand != null && request.LojaVendaParcelasLogCommand.Count > 0)
                {
                    await SetVendaParcelaLog(request, lancamentoCaixa, codigoFilial, ticket, lojaVendumRequest.Terminal, lojaVendumRequest.DataVenda, context);
                }

                // One save, then commit. Writes made earlier by SetIntermediador's own saves
                // become permanent only at this commit.
                await context.SaveChangesAsync(cancellationToken);
                await transacao.CommitAsync(cancellationToken);

                return entidade;
            }
            catch (Exception ex)
            {
                // The message is logged as a structured Error property, and the rollback undoes
                // everything saved inside the transaction. The bare throw keeps the original stack
                // trace.
                logger.LogError(ex, "{Error}", ex.Message);
                await transacao.RollbackAsync(cancellationToken);
                throw;
            }
            finally
            {
                // The entry is dropped only while it still maps to the semaphore held here, so the
                // dictionary does not grow with every sale and earlier holders retry.
                _semaphoreDictionary.TryRemove(new KeyValuePair<int, SemaphoreSlim>(Convert.ToInt32(request.IdAtendimento), semaphore));
                // Releasing after the removal lets a waiter wake, see the entry missing or
                // replaced, and move to the current semaphore.
                semaphore.Release();
            }
        }
        /// <summary>
        /// Sets two ratios on every product line from the sale totals. Example: gross 200, exchange
        /// 20, paid 150 gives a remainder of 30, so FatorDescontoVenda = 30 / 200 = 0.15 and
        /// FatorVendaLiq = 150 / 200 = 0.75. divisao is a constant 1.
        /// </summary>
        private static void AjusteFatoresLojaVendaProduto(LojaVendum lojaVendum)
        {
            var divisao = 1;

            // When the gross value is 0 or negative the remainder is 0, so the discount factor is
            // 0. If ValorPago is positive while ValorVendaBruta is 0, the decimal division below
            // throws DivideByZeroException.
            var somaVendaBruta = lojaVendum.ValorVendaBruta > 0 ?
                          lojaVendum.ValorVendaBruta - lojaVendum.ValorTroca - lojaVendum.ValorPago
                          : 0;

            foreach (var item in lojaVendum.LojaVendaProdutos)
            {
                item.FatorDescontoVenda = divisao * (somaVendaBruta > 0 ? somaVendaBruta / lojaVendum.ValorVendaBruta : 0);
                item.FatorVendaLiq = divisao * (lojaVendum.ValorPago > 0 ? lojaVendum.ValorPago / lojaVendum.ValorVendaBruta : 0);
            }
        }
        /// <summary>
        /// Every parcel gets the id of the most recently emitted ECF document. With no documents
        /// the parcels are left unchanged.
        /// </summary>
        private static void SetParcelaEcf(ICollection<LojaVendaParcela> lojaVendaParcelas, ICollection<LjDocumentoEcf> documentosEcf)
        {
            var ultimoDocumento = documentosEcf
                .OrderByDescending(o => o.DataHoraEmissao)
                .FirstOrDefault();

            if (ultimoDocumento != null)
            {
                foreach (var item in lojaVendaParcelas)
                {
                    item.IdDocumentoEcf = ultimoDocumento.IdDocumentoEcf;
                }
            }
        }
        /// <summary>
        /// The coupon with the latest authorisation date supplies the header's coupon number and
        /// SAT guid. A missing CfNumero becomes "0", because the cast takes GetValueOrDefault.
        /// </summary>
        private static void VincularDadosCFeSat(LojaVendaPgto entidade, ICollection<LojaCfSat> docFiscalCfeSat)
        {
            var lancamentoCFeSat = docFiscalCfeSat
                .OrderByDescending(o => o.DataAutorizacaoCfe)
                .FirstOrDefault();

            if (lancamentoCFeSat != null)
            {
                // The cast to int drops any fractional part before converting the number to text.
                entidade.NumeroCupomFiscal = ((int)lancamentoCFeSat.CfNumero.GetValueOrDefault()).ToString();
                entidade.GuidVendaSat = lancamentoCFeSat.GuidVendaSat;
            }
        }
        /// <summary>
        /// Copies invoice numbers onto the header based on each note's fiscal model number and
        /// origin. The series for each note is fetched with a synchronous query, one per note.
        /// </summary>
        private void VincularDadosNFENFCe(LojaVendaPgto entidade, ICollection<AddLojaNotaFiscalCommand> docFiscalNfeNfce)
        {
            var lstNotasFiscais = new Dictionary<AddLojaNotaFiscalCommand, SerieNf>();

            foreach (var item in docFiscalNfeNfce)
            {
                // Notes are keyed by their command object; a note whose series is not found maps
                // to null.
                lstNotasFiscais.Add(
                    item,
                    serieNfQuery.BySerieNfWithEspecieSerie(item.SerieNf).AsQueryable().FirstOrDefault()
                    );
            }

            // Model 65 notes sorted newest first by authorisation date. A null series or model
            // counts as an empty string, so that note matches neither 65 nor 55.
            var notaOrdenadas = lstNotasFiscais
                                    .Where(w => (w.Value?.EspecieSerieNav?.NumeroModeloFiscal?.Trim() ?? "") == "65")
                                    .Select(i => i.Key)
                                    .OrderByDescending(i => i.DataAutorizacaoNfe)
                                    .ToList();

            // Only the newest model 65 note with origin Venda sets the sale number and output
            // series.
            var notaOperacaoVenda = notaOrdenadas
                        .FirstOrDefault(i => i.TipoOrigem == TipoOrigemLoja.Venda);

            if (notaOperacaoVenda != null)
            {
                entidade.NumeroFiscalVenda = notaOperacaoVenda.NfNumero;
                entidade.SerieNfSaida = notaOperacaoVenda.SerieNf;
            }

            // Only the newest model 55 note is considered; its origin decides which header fields
            // it fills. A model 55 note of origin Venda overwrites a sale number set from model 65
            // above.
            var notaFiscalGeral = lstNotasFiscais
                                    .Where(w => (w.Value?.EspecieSerieNav?.NumeroModeloFiscal?.Trim() ?? "") == "55")
                                    .OrderByDescending(o => o.Key.DataAutorizacaoNfe)
                                    .Select(i => i.Key)
                                    .FirstOrDefault();
            if (notaFiscalGeral != null)
            {

                // Origins not listed here leave the header untouched.
                switch (notaFiscalGeral.TipoOrigem)
                {
                    case TipoOrigemLoja.Venda:
                        entidade.NumeroFiscalVenda = notaFiscalGeral.NfNumero;
                        entidade.SerieNfSaida = notaFiscalGeral.SerieNf;
                        break;
                    case TipoOrigemLoja.RetornoRemessa:
                        entidade.NumeroFiscalTroca = notaFiscalGeral.NfNumero;
                        entidade.SerieNfEntrada = notaFiscalGeral.SerieNf;
                        break;
                    // An automatically cancelled note fills the cancellation fields for a sale and
                    // the exchange fields for an exchange entry. For Cancelamento, or any other
                    // value held by lxTipoAtendimentoEnum, nothing is set.
                    case TipoOrigemLoja.CanceladaAutomatica:
                        if (lxTipoAtendimentoEnum == (int)LxTipoAtendimento.Venda)
                        {
                            entidade.NumeroFiscalCancelamento = notaFiscalGeral.NfNumero;
                            entidade.SerieNfCancelamento = notaFiscalGeral.SerieNf;
                        }
                        else if (lxTipoAtendimentoEnum == (int)LxTipoAtendimento.TrocaEntrada)
                        {
                            entidade.NumeroFiscalTroca = notaFiscalGeral.NfNumero;
                            entidade.SerieNfEntrada = notaFiscalGeral.SerieNf;
                        }
                        break;
                    // A return note becomes the linked note when any model 65 note exists, of any
                    // origin. Otherwise it is recorded as the sale note. Example: one model 65
                    // sale note plus one model 55 return note gives a sale number from the 65 note
                    // and a linked number from the 55 note.
                    case TipoOrigemLoja.DevolucaoVenda:

                        if (notaOrdenadas.Count > 0)
                        {
                            entidade.NumeroFiscalVinculada = notaFiscalGeral.NfNumero;
                            entidade.SerieNfVinculada = notaFiscalGeral.SerieNf;
                        }
                        else
                        {
                            entidade.NumeroFiscalVenda = notaFiscalGeral.NfNumero;
                            entidade.SerieNfSaida = notaFiscalGeral.SerieNf;
                        }

                        break;
                }
            }
        }
        /// <summary>
        /// Each ECF command gets the store code with trailing spaces trimmed, written onto the
        /// request object itself. The commands are handled one by one, and results keep the request
        /// order.
        /// </summary>
        private async Task<ICollection<LjDocumentoEcf>> FillDocumentoEcf(ICollection<AddLjDocumentoEcfCommand> request, string codigoFilial)
        {
            var ret = new List<LjDocumentoEcf>();

            foreach (var item in request)
            {
                item.CodigoFilial = codigoFilial.TrimEnd();
                ret.Add(await ljDocEcfHandler.Handle(item));
            }

            return ret;
        }
        /// <summary>
        /// The branch is found again by its name to get the ERP branch code used for the
        /// intermediary links.
        /// </summary>
        private async Task<(int idIntermediador, bool pgtoIntermediador)> GetIntermediador(TeltaRenContext context, AddLojaVendaCommand request, string filial, CancellationToken cancellationToken)
        {
            var FilialERP = await filialQuery.ByDescricao(filial.Trim()).AsQueryable().FirstOrDefaultAsync(cancellationToken);

            int idIntermediador = 0;
            var pgtoIntermediador = false;

            // An empty or missing CNPJ skips all lookups and returns (0, false).
            if (!string.IsNullOrEmpty(request.Intermediador?.CnpjIntermediador))
            {
                // A registered link between this CNPJ and branch is reused. The id comes from the
                // first link in the result, or 0 when it has none, and the payment flag always
                // comes from the request.
                var consultaIntermediadorPorCnpj = await intermediadorLoja.ByIntermediadorCnpjFilial(request.Intermediador?.CnpjIntermediador, FilialERP?.CodFilial).AsQueryable().FirstOrDefaultAsync(cancellationToken);

                if (consultaIntermediadorPorCnpj != null)
                {
                    idIntermediador = consultaIntermediadorPorCnpj.LojaIntermediadoresTransacaoFilials?.FirstOrDefault()?.IdIntermediador ?? 0;
                    pgtoIntermediador = request.Intermediador.PgtoIntermediador;
                }
                else
                {
                    (idIntermediador, pgtoIntermediador) = await SetIntermediador(context, request.Intermediador, FilialERP, cancellationToken);
                }
            }
            return (idIntermediador, pgtoIntermediador);
        }

        /// <summary>
        /// Registers the intermediary by CNPJ if absent, then adds its link to the branch. Each
        /// step saves immediately inside Handle's open transaction, so a later failure in Handle
        /// rolls these rows back too.
        /// </summary>
        private async Task<(int idIntermediador, bool pgtoIntermediador)> SetIntermediador(TeltaRenContext context, AddIntermediadorCommand cadIntermediador, Filial FilialQuery, CancellationToken cancellationToken)
        {

            var consultaIntermediador = await intermediadorLoja.ByIntermediadorCnpj(cadIntermediador.CnpjIntermediador).AsQueryable().FirstOrDefaultAsync(cancellationToken);

            if (consultaIntermediador == null)
            {
                var intermediador = mapper.Map<LojaIntermediadoresTransacao>(cadIntermediador);
                context.Add(intermediador);
                await context.SaveChangesAsync(cancellationToken);
            }

            // The intermediary is read back after the save to get its database id, including when
            // it was inserted just above.
            var intermediadorCadastrado = await intermediadorLoja.ByIntermediadorCnpj(cadIntermediador.CnpjIntermediador).AsQueryable().FirstOrDefaultAsync();

            int idIntermediador;
            if (intermediadorCadastrado != null)
            {
                idIntermediador = intermediadorCadastrado.IdIntermediador;
            }
            else
            {
                throw new ArgumentException(@$"Falha no cadastro do intermediador {cadIntermediador.CnpjIntermediador}, por favor, verificar cadastro no TeltaRen.");
            }

            // A new branch link is always added here, because GetIntermediador calls this method
            // only when no link for this CNPJ and branch was found.
            var lojaIntermediadoresTransacaoFilial = mapper.Map<LojaIntermediadoresTransacaoFilial>(cadIntermediador);
            lojaIntermediadoresTransacaoFilial.CodFilial = FilialQuery.CodFilial;
            lojaIntermediadoresTransacaoFilial.IdIntermediador = idIntermediador;
            var pgtoIntermediador = cadIntermediador.PgtoIntermediador;

            context.Add(lojaIntermediadoresTransacaoFilial);
            await context.SaveChangesAsync(cancellationToken);

            return (idIntermediador, pgtoIntermediador);
        }
        /// <summary>
        /// Fills defaults on the customer command and delegates the upsert to the customer handler;
        /// the command object itself is changed.
        /// </summary>
        private async Task<ClientesVarejo> SetCliente(AddClienteVarejoCommand cadTerceiro, string filial, string doc, DateTime dataVenda)
        {
            if (cadTerceiro != null)
            {
                // The customer code prefers the third-party code over the sale's document; the
                // CPF/CNPJ keeps its own value before falling back to the document. Both are
                // trimmed.
                cadTerceiro.CodigoCliente = (cadTerceiro.CodigoTerceiro ?? doc)?.Trim();
                cadTerceiro.CnpjCpf = (cadTerceiro.CnpjCpf ?? doc)?.Trim();
                cadTerceiro.Filial ??= filial;
                // The last purchase only moves forward: a stored later date is kept, and an
                // earlier or missing one is replaced by the sale date.
                if (cadTerceiro.UltimaCompra == null || cadTerceiro.UltimaCompra < dataVenda) cadTerceiro.UltimaCompra = dataVenda;
                cadTerceiro.IndicaAtendimento = true;


                return await clientesVarejoHandler.Handle(cadTerceiro);
            }
            return null;
        }
        /// <summary>
        /// Builds one product row per request line, including negative lines, and one seller row
        /// per distinct seller. The seller rows are collected in a list shared across all lines.
        /// </summary>
        private async Task<(ICollection<LojaVendaProduto> lojaVendaProdutos, ICollection<LojaVendaVendedore> vendedores)> SetVendaProdutos(AddLojaVendaCommand request, string ticket, string codigoFilial, string filial, string uf)
        {
            var objProduto = new List<LojaVendaProduto>();
            var ObjVendedor = new List<LojaVendaVendedore>();

            foreach (var itemVenda in request.LojaVendaProduto)
            {
                // Barcodes are trimmed on both sides. The projection brings the product's fiscal
                // classification, code, colour and size.
                var prdBarraQuery = await produtosBarraQuery.ByCodigoBarras(itemVenda.CodigoBarra.Trim()).AsQueryable()
                    .Select(x => new
                    {
                        x.Produtos.ClassifFiscal,
                        x.Produto,
                        x.CorProduto,
                        x.Tamanho
                    })
                    .FirstOrDefaultAsync();

                if (prdBarraQuery == null)
                {
                    throw new ArgumentException("O codigo de barras [" + itemVenda.CodigoBarra.TrimEnd() + "] não localizou um produto ativo");
                }

                var ItemProd = mapper.Map<LojaVendaProduto>(itemVenda);

                // Tax exception lookup by fiscal classification, state, branch name, a fixed
                // argument of 1, the line's ICMS rate and the product. Its ECF rate becomes the
                // line's rate.
                var excecaoFiscal = await ecfTaxExceptionRepository.EcfTaxException(prdBarraQuery.ClassifFiscal, uf, filial, 1, itemVenda.AliquotaICMS, prdBarraQuery.Produto);

                ItemProd.Ticket = ticket;
                ItemProd.CodigoFilial = codigoFilial;
                ItemProd.DataVenda = request.Data.Date;
                ItemProd.Produto = prdBarraQuery.Produto;
                ItemProd.Tamanho = (short)prdBarraQuery.Tamanho;
                ItemProd.CorProduto = prdBarraQuery.CorProduto;
                // The sale discount is spread by net price share. Example: net price 50, product
                // total 200, discount 20 gives 50 / 200 * 20 = 5. A product total of 0 gives 0.
                ItemProd.RateioDescontoVenda = request.ValorVendaProd == 0 ? 0 : itemVenda.PrecoLiquido / request.ValorVendaProd * request.Desconto;
                ItemProd.Aliquota = excecaoFiscal.EcfAliquota;

                // Lines with the same seller share one seller row and IdVendedor.
                var vendaVendedores = await SetVendaVendedores(itemVenda, ticket, codigoFilial, request.Data.Date, request.CodigoVendedor, ObjVendedor);

                ItemProd.IdVendedor = vendaVendedores.IdVendedor;
                ItemProd.ItemExcluido = itemVenda.ItemExcluido ?? false;

                objProduto.Add(ItemProd);
            }

            return (objProduto, ObjVendedor);
        }
        /// <summary>
        /// Returns the seller row for the line, creating it in the shared list on first use.
        /// </summary>
        private async Task<LojaVendaVendedore> SetVendaVendedores(AddLojaVendaProdutoCommand itemVenda, string ticket, string codigoFilial, DateTime dataVenda, string codigoVendedor, ICollection<LojaVendaVendedore> vendedores)
        {
            // The line's own seller wins over the sale's seller.
            var Vendedor = itemVenda.CodigoVendedor ?? codigoVendedor;

            var vendedorEncontrado = vendedores.FirstOrDefault(w => w.Vendedor == Vendedor);

            if (vendedorEncontrado == null)
            {
                // A new seller must exist in the seller registry, or the whole sale is rejected.
                var busca = await lojaVendedoresQuery.byCodVendedor(Vendedor).AsQueryable().FirstOrDefaultAsync();

                if (busca == null)
                {
                    throw new ArgumentException($"O Vendedor, codigo {Vendedor}, não está cadastrado.");
                }

                vendedorEncontrado = mapper.Map<LojaVendaVendedore>(itemVenda);
                vendedorEncontrado.CodigoFilial = codigoFilial;
                vendedorEncontrado.Ticket = ticket;
                vendedorEncontrado.DataVenda = dataVenda;
                // Ids follow the list's highest id plus one. Example: rows with ids 1 and 2 give
                // 3. An empty list uses the id of a fresh LojaVendaVendedore plus one.
                vendedorEncontrado.IdVendedor = (short)(vendedores.DefaultIfEmpty(new LojaVendaVendedore()).Max(m => m.IdVendedor) + 1);
                vendedorEncontrado.Vendedor = Vendedor;
                vendedorEncontrado.DataParaTransferencia = DateTime.Now;

                vendedores.Add(vendedorEncontrado);

            }

            return vendedorEncontrado;
        }
        /// <summary>
        /// Maps each request parcel to a parcel row keyed by cash entry, terminal and branch. It
        /// adjusts "W" and "Y" values and attaches the optional MFE and card children.
        /// </summary>
        private async Task<ICollection<LojaVendaParcela>> SetVendaParcelas(AddLojaVendaCommand request, string lancamentoCaixa, string codigoFilial)
        {

            // Used to flip negative values to positive.
            int multiplicador = -1;
            var objParcela = new List<LojaVendaParcela>();

            foreach (var VendaParcela in request.VendaParcelas)
            {

                var ItemParc = mapper.Map<LojaVendaParcela>(VendaParcela);
                ItemParc.LancamentoCaixa = lancamentoCaixa;
                ItemParc.Terminal = request.Terminal;
                ItemParc.CodigoFilial = codigoFilial;

                if (request.DataHoraCancelamento == null)
                {
                    ItemParc.ValorCancelado = 0;
                }

                // A "W" parcel's value is made non-negative. An empty ChequeCartao is copied from
                // the first request parcel that has one.
                if (ItemParc.TipoPgto.Equals("W", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (ItemParc.Valor < 0)
                        ItemParc.Valor *= multiplicador;

                    if(string.IsNullOrWhiteSpace(ItemParc.ChequeCartao))
                    {
                        var vendaParcelaTroco = request.VendaParcelas.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.ChequeCartao));
                        if (vendaParcelaTroco != null)
                        {
                            ItemParc.ChequeCartao = vendaParcelaTroco.ChequeCartao;
                        }                        
                    }
                }
                else if (ItemParc.TipoPgto.Equals("Y", StringComparison.InvariantCultureIgnoreCase))
                {
                    // A "Y" parcel is reduced by the first "W" request parcel. That request
                    // parcel's value is first flipped to positive in place. Example: W -30 and Y
                    // 100 give W 30 and Y 70.
                    var lojaVendaCredito = request.VendaParcelas.FirstOrDefault(a => a.TipoPgto.Equals("W", StringComparison.InvariantCultureIgnoreCase));
                    if (lojaVendaCredito is not null)
                    {
                        if (lojaVendaCredito.Valor < 0)
                            lojaVendaCredito.Valor *= multiplicador;

                        ItemParc.Valor -= lojaVendaCredito.Valor;
                    }
                }

                // An unknown card processor CNPJ leaves the code unset without error. An unknown
                // administrator code, below, rejects the sale.
                if (!string.IsNullOrEmpty(VendaParcela.CnpjCredenciadora))
                {
                    var codigoCredenciadora = await credenciadoraCartaoQuery.ByCodCredenciadora(VendaParcela.CnpjCredenciadora).AsQueryable().FirstOrDefaultAsync();

                    if (codigoCredenciadora != null)
                    {
                        ItemParc.CodCredenciadora = codigoCredenciadora.CodCredenciadora;
                    }
                }
                if (!string.IsNullOrEmpty(VendaParcela.CodigoAdministradora))
                {
                    var administradoraCartao = await administradoraCartaoQuery.ByAdministradoraCartao(VendaParcela.CodigoAdministradora).AsQueryable().FirstOrDefaultAsync();

                    if (administradoraCartao == null)
                    {
                        throw new ArgumentException($"O codigo de administradora {VendaParcela.CodigoAdministradora} não existe no cadastro de administrado cartão.");
                    }
                }
                if (VendaParcela.VendaParcelasMFE != null)
                {
                    var parcelaVendaMfe = mapper.Map<LojaVendaParcelasMfe>(VendaParcela.VendaParcelasMFE);
                    parcelaVendaMfe.Terminal = request.Terminal;
                    parcelaVendaMfe.CodigoFilial = codigoFilial;
                    parcelaVendaMfe.LancamentoCaixa = lancamentoCaixa;
                    //preenche o campo para bater a PK
                    parcelaVendaMfe.Parcela = VendaParcela.Parcela.ToString().PadLeft(2, '0');
                    ItemParc.LojaVendaParcelasMfe = parcelaVendaMfe;
                }
                if (VendaParcela.VendaParcelasMFE != null && VendaParcela.VendaParcelasMFE.VendaDadosCartao != null)
                {
                    var parcelaVendaMfeCartao = mapper.Map<LojaVendaDadosCartao>(VendaParcela.VendaParcelasMFE.VendaDadosCartao);
                    parcelaVendaMfeCartao.Terminal = request.Terminal;
                    parcelaVendaMfeCartao.CodigoFilial = codigoFilial;
                    parcelaVendaMfeCartao.LancamentoCaixa = lancamentoCaixa;
                    //preenche o campo para bater a PK
                    parcelaVendaMfeCartao.Parcela = VendaParcela.Parcela.ToString().PadLeft(2, '0');
                    ItemParc.LojaVendaDadosCartao = parcelaVendaMfeCartao;
                }

                objParcela.Add(ItemParc);
            }

            return objParcela;
        }
        /// <summary>
        /// Builds an exchange row for each request line, including positive ones. It uses a
        /// separate seller list, so IdVendedor numbering here restarts from the base.
        /// </summary>
        private async Task<ICollection<LojaVendaTroca>> SetVendaTroca(AddLojaVendaCommand request, string ticket, string codigoFilial)
        {
            var objTroca = new List<LojaVendaTroca>();
            var ObjVendedor = new List<LojaVendaVendedore>();

            if (request.LojaVendaProduto != null)
            {
                foreach (var itemTroca in request.LojaVendaProduto)
                {
                    // This lookup trims only trailing spaces, unlike the product lookup, and loads
                    // the whole barcode entity.
                    var prdBarraQuery = await produtosBarraQuery.ByCodigoBarras(itemTroca.CodigoBarra.TrimEnd()).AsQueryable().FirstOrDefaultAsync();

                    if (prdBarraQuery == null)
                    {
                        throw new ArgumentException("O código de barras [" + itemTroca.CodigoBarra.TrimEnd() + "] não localizou um produto ativo");
                    }

                    var lojaVendaTroca = mapper.Map<LojaVendaTroca>(itemTroca);
                    lojaVendaTroca.Ticket = ticket;
                    lojaVendaTroca.CodigoFilial = codigoFilial;
                    lojaVendaTroca.DataVenda = request.Data.Date;
                    lojaVendaTroca.Produto = prdBarraQuery.Produto;
                    lojaVendaTroca.Tamanho = (short)prdBarraQuery.Tamanho;
                    lojaVendaTroca.CorProduto = prdBarraQuery.CorProduto;

                    var vendaVendedores = await SetVendaVendedores(itemTroca, ticket, codigoFilial, request.Data.Date, request.CodigoVendedor, ObjVendedor);

                    lojaVendaTroca.IdVendedor = vendaVendedores.IdVendedor;

                    // When an origin sale is given, it is looked up by its attendance id, and only
                    // its ticket is read.
                    if (itemTroca.VendaTrocaOrigem != null)
                    {
                        var vendaOrigem = await lojaVendumQuery.ByIdAtendimento(itemTroca.VendaTrocaOrigem.IdAtendimentoOrigem).AsQueryable().Select(x => new LojaVendum
                        {
                            Ticket = x.Ticket
                        }).FirstOrDefaultAsync();

                        if (vendaOrigem == null)
                        {
                            throw new ArgumentException($"O ID Atendimento Origem {itemTroca.VendaTrocaOrigem.IdAtendimentoOrigem} não possui o registro da venda na filial {itemTroca.VendaTrocaOrigem.CodigoFilialOrigem}.");
                        }

                        // Item numbers are left-padded to four digits; a null item becomes "0000".
                        // Example: origin item 7 becomes "0007".
                        var itemTrocaOrigem = (itemTroca.VendaTrocaOrigem.Item ?? "0").PadLeft(4, '0');
                        var itemOrigem = itemTroca.VendaTrocaOrigem.ItemOrigem.ToString().PadLeft(4, '0');

                        var vendaTrocaOrigem = new LojaVendaTrocaOrigem
                        {
                            Ticket = ticket,
                            TicketOrigem = vendaOrigem.Ticket,
                            CodigoFilial = itemTroca.VendaTrocaOrigem.CodigoFilial?.Trim(),
                            DataVenda = itemTroca.VendaTrocaOrigem.DataVenda,
                            Item = itemTrocaOrigem,
                            CodigoFilialOrigem = itemTroca.VendaTrocaOrigem.CodigoFilialOrigem?.Trim(),
                            DataVendaOrigem = itemTroca.VendaTrocaOrigem.DataVendaOrigem.Date,
                            ItemOrigem = itemOrigem,
                            DataParaTransferencia = DateTime.Now
                        };

                        lojaVendaTroca.LojaVendaTrocaOrigems.Add(vendaTrocaOrigem);
                    }

                    objTroca.Add(lojaVendaTroca);

                    // Referenced-note items for this exchange line are upserted into the context;
                    // they are saved by Handle's SaveChangesAsync.
                    await SetItemNotaReferenciadaAsync(request, itemTroca, prdBarraQuery);
                }

            }
            return objTroca;
        }
        /// <summary>
        /// Only referenced items whose ItemImpressao equals the exchange line's Item are processed.
        /// An empty or missing list returns at once.
        /// </summary>
        public async Task SetItemNotaReferenciadaAsync(AddLojaVendaCommand request, AddLojaVendaProdutoCommand itemTroca, ProdutosBarra prdBarra)
        {
            if (request.AddLojaNotaFiscalReferenciadaItemsCommand == null || !request.AddLojaNotaFiscalReferenciadaItemsCommand.Any())
            {
                return;
            }

            foreach (var item in request.AddLojaNotaFiscalReferenciadaItemsCommand)
            {
                if (itemTroca.Item == item.ItemImpressao)
                {
                    var codigoFilial = (item.CodigoFilial ?? string.Empty).Trim();
                    var nfNumero = item.NfNumero.ToString();
                    var serieNf = (item.SerieNf ?? string.Empty).Trim();
                    var itemImpressao = item.ItemImpressao.ToString();
                    var subItemTamanho = (byte)prdBarra.Tamanho;

                    // The existing row is matched on branch, note number, series, print item and
                    // size sub-item. The size is cast to byte for both the match and a new row.
                    var encontrouRegistroNotaFiscalReferenciadaItem = await context.LojaNotaFiscalReferenciadaItems.FirstOrDefaultAsync(x => x.CodigoFilial == codigoFilial
                    && x.NfNumero == nfNumero
                    && x.SerieNf == serieNf
                    && x.ItemImpressao == itemImpressao
                    && x.SubItemTamanho == subItemTamanho);


                    var notaFiscalReferenciadaItem = encontrouRegistroNotaFiscalReferenciadaItem ?? new LojaNotaFiscalReferenciadaItem
                    {
                        CodigoFilial = codigoFilial,
                        NfNumero = nfNumero,
                        SerieNf = serieNf,
                        ItemImpressao = itemImpressao,
                        SubItemTamanho = subItemTamanho
                    };

                    // Origin and access keys are refreshed on both existing and new rows; only new
                    // rows are added to the context.
                    notaFiscalReferenciadaItem.TipoOrigem = (byte)item.TipoOrigem;
                    notaFiscalReferenciadaItem.ChaveacessoRef = item.ChaveacessoRef;
                    notaFiscalReferenciadaItem.ChaveNfeRef = item.ChaveNfeRef;

                    if (encontrouRegistroNotaFiscalReferenciadaItem == null) await context.LojaNotaFiscalReferenciadaItems.AddAsync(notaFiscalReferenciadaItem);
                }
            }
        }
        /// <summary>
        /// Persists each SAT coupon through the coupon handler, one coupon lock at a time. Returns
        /// the saved coupons in request order.
        /// </summary>
        private async Task<List<LojaCfSat>> SetDocFiscalCFe(AddLojaVendaCommand request, ClientesVarejo cliente, LojaVendaPgto lojaVenda, string lancamentoCaixa, string codigoLoja)
        {
            var sats = new List<LojaCfSat>();

            // Once an authorised coupon has been handled, later coupons no longer change the
            // header. Example: rejected, authorised, authorised leaves the second coupon's number
            // on the header.
            bool jaAtualizouAutorizado = false;

            foreach (var CFeSat in request.DocFiscalCfeSat)
            {
                // The key uses the incoming terminal, taken before the terminal is overwritten
                // below.
                var cfSatKey = $"{CFeSat.CfNumero}-{CFeSat.Terminal}-{CFeSat.IdEquipamento}";
                var cfSatSemaphore = cfSatLocks.GetOrAdd(cfSatKey, _ => new SemaphoreSlim(1, 1));

                await cfSatSemaphore.WaitAsync();
                // A semaphore dropped from the map while this caller waited is given back and
                // the current one is taken instead.
                while (!cfSatLocks.TryGetValue(cfSatKey, out var cfSatAtual) || cfSatAtual != cfSatSemaphore)
                {
                    cfSatSemaphore.Release();
                    cfSatSemaphore = cfSatLocks.GetOrAdd(cfSatKey, _ => new SemaphoreSlim(1, 1));
                    await cfSatSemaphore.WaitAsync();
                }

                try
                {
                // Busca o cupom no banco e valida se ja existe se existir usa os dados
                var cupom = await lojaCfSatQuery.ByCupomCfSat(codigoLoja, CFeSat.CfNumero, CFeSat.Terminal, CFeSat.IdEquipamento).AsQueryable().FirstOrDefaultAsync();

                // A new coupon takes this sale's cash entry, customer and terminal. A coupon
                // already stored keeps its own.
                if (cupom == null)
                {
                    CFeSat.LancamentoCaixa = lancamentoCaixa;
                    CFeSat.CodigoCliente = cliente?.CodigoCliente;
                    CFeSat.Terminal = request.Terminal;
                }
                else
                {
                    CFeSat.LancamentoCaixa = cupom.LancamentoCaixa;
                    CFeSat.CodigoCliente = cupom.CodigoCliente;
                    CFeSat.Terminal = cupom.Terminal;
                }


                // The sale's freight, when it has one, becomes the coupon's charge; otherwise the
                // coupon keeps the charge it was sent with.
                CFeSat.Encargo = request.ValorFrete ?? CFeSat.Encargo;

                    var createdLojaCfeSat = await ljcfSatHandler.Handle(CFeSat);

                    if (!jaAtualizouAutorizado)
                    {
                        if (createdLojaCfeSat.StatusCfe == (short)StatusCfeEnun.CfeAutorizada)
                        {
                            jaAtualizouAutorizado = true;
                        }

                        lojaVenda.NumeroCupomFiscal = createdLojaCfeSat.CfNumero.ToString();
                        lojaVenda.GuidVendaSat = createdLojaCfeSat.GuidVendaSat;
                    }

                    sats.Add(createdLojaCfeSat);
                }
                finally
                {
                    // The key is removed only while it still maps to the semaphore held here, so
                    // a caller waiting on it retries with the current one.
                    cfSatLocks.TryRemove(new KeyValuePair<string, SemaphoreSlim>(cfSatKey, cfSatSemaphore));
                    cfSatSemaphore.Release();
                }
            }
            return sats;
        }
        /// <summary>
        /// Sends each invoice command to the invoice handler. The intermediary id and payment flag
        /// are copied only when the id is positive; a null id arrives here as 0. The handler
        /// results are not kept.
        /// </summary>
        private async Task SetDocFiscalNFENFCe(AddLojaVendaCommand request, int idIntermediador, bool pgtoIntermediador)
        {
            foreach (var docFiscal in request.DocFiscalNfeNfce)
            {
                if (idIntermediador > 0)
                {
                    docFiscal.IdIntermediador = idIntermediador;
                    docFiscal.PgtoIntermediador = pgtoIntermediador;
                }
                await ljNotaFiscalHander.Handle(docFiscal);
            }
        }
        /// <summary>
        /// A null document leaves the header unchanged; the coupon number is taken from the
        /// document's Coo.
        /// </summary>
        private static void SetDocEcf(LojaVendaPgto lojaVendaPgto, LjDocumentoEcf ljDocumentoEcf)
        {
            if (ljDocumentoEcf != null)
            {
                lojaVendaPgto.NumeroCupomFiscal = ljDocumentoEcf.Coo.ToString();
                lojaVendaPgto.IdEquipamento = ljDocumentoEcf.IdEquipamento;
                lojaVendaPgto.NumeroCcf = ljDocumentoEcf.Ccf;
            }
        }
        /// <summary>
        /// Replaces the parcel logs for each attendance payment id in the request with new rows
        /// tied to this sale's keys. Removals and inserts stay pending until Handle's save.
        /// </summary>
        private async Task SetVendaParcelaLog(AddLojaVendaCommand request, string lancamentoCaixa, string codigoFilial, string ticket, string terminal, DateTime dataVenda, TeltaRenContext context)
        {
            if (request.LojaVendaParcelasLogCommand == null || request.LojaVendaParcelasLogCommand.Count == 0)
                return;

            // 1. Exclusão em lote dos registros antigos
            var idsAtendimentoPgto = request.LojaVendaParcelasLogCommand
                .Select(x => x.IdAtendimentoPgto ?? 0)
                .Where(id => id > 0)
                .Distinct()
                .ToList();

            if (idsAtendimentoPgto.Count > 0)
            {
                var logsExistentes = await context.LojaVendaParcelaLogs
                    .Where(x => x.IdAtendimentoPgto != null && idsAtendimentoPgto.Contains(x.IdAtendimentoPgto.Value))
                    .ToListAsync();

                context.LojaVendaParcelaLogs.RemoveRange(logsExistentes);
            }

            // 2. Construção em lote dos novos registros
            var novosLogs = request.LojaVendaParcelasLogCommand.Select(log =>
            {
                var entidade = mapper.Map<LojaVendaParcelaLog>(log);
                entidade.CodigoFilial = codigoFilial;
                entidade.LancamentoCaixa = lancamentoCaixa;
                entidade.Terminal = terminal;
                entidade.Ticket = ticket;
                entidade.DataVenda = dataVenda;
                // DataLog takes the local server time.
                entidade.DataLog = DateTime.Now;
                return entidade;
            }).ToList();

            await context.LojaVendaParcelaLogs.AddRangeAsync(novosLogs);
        }
        /// <summary>
        /// True when any applied parcel change is logged for this cash entry, branch and terminal.
        /// Handle uses it to block updates to that sale.
        /// </summary>
        private static async Task<bool> ValidarAlteracaoParcelas(string lancamentoCaixa, string codigoFilial, string terminal, TeltaRenContext context)
        {
            return await context.LojaVendaParcelaLogs.AnyAsync(x => x.LancamentoCaixa == lancamentoCaixa &&
                                                                                        x.CodigoFilial == codigoFilial &&
                                                                                        x.Terminal == terminal &&
                                                                                        x.AlteracaoEfetivada == true);
        }



    }
}
