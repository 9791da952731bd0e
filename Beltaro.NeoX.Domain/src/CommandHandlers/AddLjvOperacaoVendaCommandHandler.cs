/*
 * Creates or updates a sales operation for each store network inside one database transaction.
 * Handle first resolves the price table by code, the payment conditions through GetCondPgtoInfo
 * and the stores grouped by network through GetLojaInfo. Any unknown code raises AppException
 * before anything is written. For each network it loads the matching operation or starts a new
 * one, copies the request fields onto it, merges the payment condition rows, adds stores that are
 * not yet linked, and saves. The commit happens after the last network; any exception rolls
 * everything back and is rethrown.
 */
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.Integracao.Security.Contracts;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public class AddLjvOperacaoVendaCommandHandler : ICommandHandler<AddLjvOperacaoVendaCommand, bool>
    {
        private NeoXContext _context;
        private ILjvLojasQuery _ljvLojasQuery;
        private ITbcBandeiraRedeQuery _tbcBandeiraRedeQuery;
        private ILjvOperacaoVendaQuery _ljvOperacaoVendaQuery;
        private IPrdTabelaPrecoQuery _prdTabelaPrecoQuery;
        private ILjvOperacaoVendaLojaQuery _ljvOperacaoVendaLojaQuery;
        private ILjvOperacaoVendaCondPgtoQuery _ljvOperacaoVendaCondPgtoQuery;
        private ILjvCondicaoPagamentoQuery _ljvCondicaoPagamentoQuery;
        /// <summary>
        /// Read once in the constructor from the "connBeltaroOperacional" connection and stamped on
        /// every operation, condition and store row this handler writes.
        /// </summary>
        private readonly int _idBeltaro;
        private readonly int _idMelravia;

        public AddLjvOperacaoVendaCommandHandler(
            NeoXContext context,
            ILjvLojasQuery ljvLojasQuery,
            ITbcBandeiraRedeQuery tbcBandeiraRedeQuery,
            ILjvOperacaoVendaQuery ljvOperacaoVendaQuery,
            IPrdTabelaPrecoQuery prdTabelaPrecoQuery,
            ILjvOperacaoVendaLojaQuery ljvOperacaoVendaLojaQuery,
            ILjvOperacaoVendaCondPgtoQuery ljvOperacaoVendaCondPgtoQuery,
            ILjvCondicaoPagamentoQuery ljvCondicaoPagamentoQuery,
            IBusinessHelper businessHelper
        )
        {
            _context = context;
            _ljvLojasQuery = ljvLojasQuery;
            _tbcBandeiraRedeQuery = tbcBandeiraRedeQuery;
            _ljvOperacaoVendaQuery = ljvOperacaoVendaQuery;
            _prdTabelaPrecoQuery = prdTabelaPrecoQuery;
            _ljvOperacaoVendaLojaQuery = ljvOperacaoVendaLojaQuery;
            _ljvOperacaoVendaCondPgtoQuery = ljvOperacaoVendaCondPgtoQuery;
            _ljvCondicaoPagamentoQuery = ljvCondicaoPagamentoQuery;
            _idBeltaro = businessHelper.GetIdBeltaro("connBeltaroOperacional");
            _idMelravia = businessHelper.GetIdMelravia();
        }

        public async Task<bool> Handle(AddLjvOperacaoVendaCommand request,
            CancellationToken cancellationToken = default)
        {
            IDbContextTransaction transaction = null;
            try
            {
                // The transaction opens before any write so the separate SaveChangesAsync call
                // made per network can be committed or undone together.
                transaction = await _context.Database.BeginTransactionAsync(cancellationToken);

                // Only IdTabPreco from this projection is used later. It is copied onto every
                // operation written.
                var tabelaPreco = await _prdTabelaPrecoQuery.ByCodTabelaPreco(request.CodTabelaPreco)
                    .AsQueryable()
                    .Select(i => new
                    {
                        i.IdTabPreco,
                        i.DescTabelaPreco
                    })
                    .FirstOrDefaultAsync(cancellationToken);

                if (tabelaPreco is null)
                {
                    throw new AppException($"Tabela de Preço \"{request.CodTabelaPreco}\" não encontrada.");
                }

                // The resolved list only supplies values. For each network, fresh or existing rows
                // are filled from it, so no condition entity is shared between networks.
                var condPgtos = await GetCondPgtoInfo(request.CondPgtos, cancellationToken);

                var dicLojas = await GetLojaInfo(request.Lojas, cancellationToken);
                // This is empty when a store list was given but matched no network, or when no
                // network exists for _idBeltaro.
                if (dicLojas.Count == 0)
                {
                    throw new AppException("Informação de Loja/Bandeira Rede não encontrada.");
                }

                foreach (var bandeira in dicLojas)
                {
                    // Both lists hold rows already stored for an existing operation. For a new
                    // operation they stay empty.
                    var condPgtosEntriesAdd = new List<LjvOperacaoVendaCondPgto>();
                    var lojasEntriesAdd = new List<LjvOperacaoVendaLoja>();
                    bool isNew = false;

                    // The match is narrowed by operation code, this network key and the
                    // _idMelravia filter query. The first hit is updated in place rather than
                    // duplicated.
                    var operacao = await _ljvOperacaoVendaQuery.ByCodOperacao(request.CodOperacao)
                        .BydIdBandeiraRede(bandeira.Key)
                        .ByIdMelraviaFiltroOrNull(_idMelravia)
                        .AsQueryable()
                        .FirstOrDefaultAsync(cancellationToken);

                    if (operacao is null)
                    {
                        isNew = true;
                        operacao = new LjvOperacaoVenda
                        {
                            LjvOperacaoVendaLojas = new List<LjvOperacaoVendaLoja>(),
                            LjvOperacaoVendaCondPgtos = new List<LjvOperacaoVendaCondPgto>()
                        };
                    }
                    else
                    {
                        // Existing condition rows are loaded so that a requested condition with
                        // the same IdCondicaoPagamento updates that row instead of inserting a
                        // second one.
                        condPgtosEntriesAdd = await _ljvOperacaoVendaCondPgtoQuery.GetByIdOperacaoVenda(
                            operacao.IdOperacaoVenda).AsQueryable().ToListAsync(cancellationToken);
                        
                        // Existing store links are loaded only to skip stores that are already
                        // linked to this operation.
                        lojasEntriesAdd = await _ljvOperacaoVendaLojaQuery.ByIdOperacaoVenda(operacao.IdOperacaoVenda)
                            .AsQueryable().ToListAsync(cancellationToken);
                    }

                    // Request values overwrite these fields on both new and existing operations.
                    operacao.IdTabPreco = tabelaPreco.IdTabPreco;
                    operacao.CodOperacao = request.CodOperacao;
                    operacao.DescOperacao = request.DescOperacao;
                    operacao.DescNaturezaOperacao = request.DescNaturezaOperacao;
                    operacao.DataAtivar = request.DataAtivar;
                    operacao.DataDesativar = request.DataDesativar;
                    operacao.DescontoOperacao = request.DescontoOperacao;
                    operacao.ClienteObrigatorio = request.ClienteObrigatorio;
                    operacao.LimiteDesconto = request.LimiteDesconto;
                    operacao.LimiteDescontoGerente = request.LimiteDescontoGerente;
                    operacao.PgtoPersonalizado = request.PgtoPersonalizado;
                    operacao.IdBandeiraRede = bandeira.Key;
                    operacao.IdBeltaro = _idBeltaro;
                    operacao.IdMelraviaFiltro = _idMelravia;

                    foreach (var condicaoPgto in condPgtos)
                    {
                        var condicaoPgtoEntry = condPgtosEntriesAdd.Find(i =>
                            i.IdCondicaoPagamento == condicaoPgto.IdCondicaoPagamento);
                        
                        if (condicaoPgtoEntry is null)
                        {
                            condicaoPgtoEntry = new LjvOperacaoVendaCondPgto();
                        }

                        // For a new operation IdOperacaoVenda has not been assigned yet at this
                        // point. The row is therefore also linked through the
                        // LjvOperacaoVendaCondPgtos collection just below.
                        condicaoPgtoEntry.IdOperacaoVenda = operacao.IdOperacaoVenda;
                        condicaoPgtoEntry.IdCondicaoPagamento = condicaoPgto.IdCondicaoPagamento;
                        condicaoPgtoEntry.Inativo = condicaoPgto.Inativo;
                        condicaoPgtoEntry.DescontoFormaPgto = condicaoPgto.DescontoFormaPgto;
                        condicaoPgtoEntry.IdBeltaro = _idBeltaro;

                        operacao.LjvOperacaoVendaCondPgtos.Add(condicaoPgtoEntry);
                        // The key decides the state. A row found at the Find above has a positive
                        // key, for example 7, and becomes Modified. A freshly created row has key
                        // 0 and becomes Added. Stored rows whose condition is absent from the
                        // request are left untouched.
                        var state = (condicaoPgtoEntry.IdLjvOperacaoVendaCondPgto > 0 
                            ? EntityState.Modified 
                            : EntityState.Added);
                        _context.Entry(condicaoPgtoEntry).State = state;
                    }

                    foreach (var loja in bandeira.Value)
                    {
                        // A new operation gets every store. An existing one gets only stores whose
                        // IdLoja is not linked yet: with links for stores 1 and 2 and a request
                        // for 2 and 3, only 3 is added. When the request listed no stores,
                        // bandeira.Value is empty and no link is written.
                        if (isNew || !(lojasEntriesAdd.Any(i => i.IdLoja == loja.IdLoja)))
                        {
                            loja.IdOperacaoVenda = operacao.IdOperacaoVenda;
                            operacao.LjvOperacaoVendaLojas.Add(loja);
                        }
                    }

                    // Add attaches the operation together with the rows reachable from its
                    // collections. The next line then sets the root's own state, so an operation
                    // loaded from the database is updated rather than inserted.
                    _context.Add(operacao);
                    _context.Entry(operacao).State = isNew ? EntityState.Added : EntityState.Modified;
                    
                    // Saving per network runs inside the open transaction, so nothing is final
                    // until the commit below.
                    await _context.SaveChangesAsync(cancellationToken);
                }
                
                // Reached only after every network has been saved.
                await transaction.CommitAsync(cancellationToken);
                
                return true;
            }
            catch(Exception ex)
            {
                // transaction is still null when BeginTransactionAsync itself failed, so there is
                // nothing to roll back.
                if (transaction != null)
                {
                    await transaction.RollbackAsync(cancellationToken);
                }
                // Rethrowing with throw keeps the original exception and stack. AppException
                // messages about missing codes therefore reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Groups the requested stores by network id. With no stores, it returns every network of
        /// _idBeltaro, each with an empty list.
        /// </summary>
        private async Task<Dictionary<int, List<LjvOperacaoVendaLoja>>> GetLojaInfo(List<AddCodLojaCommand> lojas, 
            CancellationToken cancellationToken)
        {
            var dicLojas = new Dictionary<int, List<LjvOperacaoVendaLoja>>();

            // An empty store list means the operation applies to every network of _idBeltaro. Each
            // of those networks gets an empty list, so no store links are written for them.
            if (lojas.Count == 0)
            {
                var bandeiraRedes = await _tbcBandeiraRedeQuery.ByIdBeltaro(_idBeltaro).AsQueryable().Select(i => i.IdBandeiraRede)
                    .ToListAsync(cancellationToken);
                
                foreach (var bandeiraRede in bandeiraRedes)
                {
                    dicLojas.Add(bandeiraRede, new List<LjvOperacaoVendaLoja>());
                }
                
                return dicLojas;
            }

            // Codes are looked up one query at a time, and the first unknown code aborts the whole
            // command.
            foreach (var codLoja in lojas.Select(i => i.CodLoja).ToList())
            {
                var loja = await _ljvLojasQuery.ByCodLoja(codLoja).AsQueryable()
                    .Select(i => new { i.IdLoja, i.IdBandeiraRede, i.IdMelravia }).FirstOrDefaultAsync(cancellationToken);
                if (loja is null)
                {
                    throw new AppException($"Código Loja \"{codLoja}\" não encontrado!");
                }

                // IdBandeiraRede is nullable, so a store with no network makes .Value throw
                // InvalidOperationException.
                var bandeiraRede = loja.IdBandeiraRede.Value;
                // Stores of the same network share one list, which yields one operation per
                // network. For example, stores A and B in network 5 plus C in network 9 give {5:
                // [A, B], 9: [C]}. A repeated code adds the same IdLoja to its list twice.
                if (!dicLojas.ContainsKey(bandeiraRede))
                {
                    dicLojas.Add(loja.IdBandeiraRede.Value, new List<LjvOperacaoVendaLoja>());
                }
                dicLojas[bandeiraRede].Add(new LjvOperacaoVendaLoja
                {
                    IdLoja = loja.IdLoja,
                    IdMelravia = loja.IdMelravia,
                    IdBeltaro = _idBeltaro
                });
            }

            return dicLojas;
        }
        
        /// <summary>
        /// Each code is turned into a condition row carrying the request's Inativo and
        /// DescontoFormaPgto, keeping the request order. The first unknown code throws with its
        /// code and description trimmed of trailing spaces.
        /// </summary>
        private async Task<List<LjvOperacaoVendaCondPgto>> GetCondPgtoInfo(List<AddCodigoCondPgtoCommand> condPgtos, 
            CancellationToken cancellationToken)
        {
            var ljvOperacaoVendaCondPgtos = new List<LjvOperacaoVendaCondPgto>();
            foreach (var condPgto in condPgtos)
            {
                var ljvCondPgto = await _ljvCondicaoPagamentoQuery.GetByCodigoCondPgto(condPgto.CodigoCondPagto)
                    .AsQueryable()
                    .FirstOrDefaultAsync(cancellationToken);

                if (ljvCondPgto is null)
                {
                    throw new AppException(
                        $"Condição de Pagamento \"{condPgto.CodigoCondPagto.TrimEnd()}-{condPgto.DescCondicaoPgto.TrimEnd()}\" não encontrada!");
                }

                ljvOperacaoVendaCondPgtos.Add(new LjvOperacaoVendaCondPgto
                {
                    IdCondicaoPagamento = ljvCondPgto.IdCondicaoPagamento,
                    Inativo = condPgto.Inativo,
                    DescontoFormaPgto = condPgto.DescontoFormaPgto,
                    IdBeltaro = _idBeltaro
                });
            }

            // The returned rows are never attached to the context. Handle only copies their values
            // into tracked rows.
            return ljvOperacaoVendaCondPgtos;
        }
    }
}
