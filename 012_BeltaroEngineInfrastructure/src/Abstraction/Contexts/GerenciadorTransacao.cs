using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Beltaro.Engine.Infrastructure.Abstraction.Contexts
{
    /// <summary>
    /// Runs the work of several contexts as one unit: a transaction is opened on each relational
    /// context, Save writes every context's changes, CommitAsync commits them all. Disposing
    /// without CommitAsync rolls the open transactions back. Providers without transactions
    /// (InMemory) only save.
    /// </summary>
    public class GerenciadorTransacao : IDisposable
    {
        private readonly DbContext[] contexts;
        private readonly List<IDbContextTransaction> transacoes;

        public GerenciadorTransacao(DbContext[] contexts)
        {
            this.contexts = contexts;
            transacoes = contexts.Where(c => c.Database.IsRelational())
                                 .Select(c => c.Database.BeginTransaction())
                                 .ToList();
        }

        public void Save()
        {
            foreach (var context in contexts)
            {
                context.SaveChanges();
            }
        }

        public async Task CommitAsync()
        {
            foreach (var transacao in transacoes)
            {
                await transacao.CommitAsync();
            }
        }

        public void Dispose()
        {
            foreach (var transacao in transacoes)
            {
                transacao.Dispose();
            }

            foreach (var context in contexts)
            {
                context.Dispose();
            }
        }
    }
}
