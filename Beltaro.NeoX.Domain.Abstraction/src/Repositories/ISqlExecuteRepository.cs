/*
 * Runs raw SQL text with separately passed SqlParameter values, asynchronously and cancellable.
 */
using Microsoft.Data.SqlClient;

namespace Beltaro.NeoX.Domain.Abstraction.Repositories;

public interface ISqlExecuteRepository
{
    Task ExecuteSqlRawAsync(
        string sqlCommand,
        SqlParameter[] parameters,
        CancellationToken cancellationToken);
}
