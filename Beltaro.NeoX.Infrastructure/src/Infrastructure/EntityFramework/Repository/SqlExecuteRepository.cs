/*
 * Runs caller-supplied raw SQL with parameters against the auxiliary context, awaiting it and
 * discarding the affected-row count EF returns.
 */
using Beltaro.NeoX.Domain.Abstraction.Repositories;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Repository
{
    public class SqlExecuteRepository : ISqlExecuteRepository
    {
        private BeltaroNeoXAuxiliarContext _context;

        public SqlExecuteRepository(BeltaroNeoXAuxiliarContext context)
        {
            _context = context;
        }

        public async Task ExecuteSqlRawAsync(string sqlCommand, SqlParameter[] parameters, CancellationToken cancellationToken)
        {
            // Parameter names in sqlCommand must match those in the array; the command runs under
            // the given cancellation token.
            await _context.Database.ExecuteSqlRawAsync(sqlCommand, parameters, cancellationToken);
        }
    }
}
