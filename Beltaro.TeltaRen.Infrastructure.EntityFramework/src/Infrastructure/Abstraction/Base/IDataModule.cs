namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Base
{
    /// <summary>
    /// Unit of work over one context: changes made through its repositories are saved together.
    /// </summary>
    public interface IDataModule
    {
        Task StartTransactionAsync();
        Task CommitDataAsync();
        Task RollbackTransactionAsync();
        Task<int> SaveChangesAsync();
    }
}
