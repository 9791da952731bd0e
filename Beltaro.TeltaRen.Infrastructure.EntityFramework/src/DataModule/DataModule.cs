using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Base;
using Microsoft.EntityFrameworkCore.Storage;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.DataModule;

/// <summary>
/// Unit of work over one context. A transaction opened by StartTransactionAsync is committed by
/// CommitDataAsync after the pending changes are saved, or undone by RollbackTransactionAsync.
/// </summary>
public class DataModule<TContext>(TContext dbContext) : IDataModule where TContext : DbContextBase
{
    public TContext CurrentContext { get; } = dbContext;

    private IDbContextTransaction? transaction;

    public async Task StartTransactionAsync()
    {
        transaction = await CurrentContext.Database.BeginTransactionAsync();
    }

    public async Task CommitDataAsync()
    {
        await CurrentContext.SaveChangesAsync();
        if (transaction != null)
        {
            await transaction.CommitAsync();
            await transaction.DisposeAsync();
            transaction = null;
        }
    }

    public async Task RollbackTransactionAsync()
    {
        if (transaction != null)
        {
            await transaction.RollbackAsync();
            await transaction.DisposeAsync();
            transaction = null;
        }
    }

    public Task<int> SaveChangesAsync() => CurrentContext.SaveChangesAsync();
}
