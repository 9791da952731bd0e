/*
 * Obtains a bigint value tied to a GUID, table and column by calling a stored procedure on the
 * auxiliary context and reading back its output parameter.
 */
using Beltaro.NeoX.Domain.Abstraction.Repositories;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System;
using System.Data;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Repository
{
    public class SequenceRepository : ISequenceRepository
    {
        private readonly BeltaroNeoXAuxiliarContext _context;

        public SequenceRepository(BeltaroNeoXAuxiliarContext context)
        {
            _context = context;
        }

        public long GetNextSequenceFromGuid(string tableName, Guid uid = default, string columnName = "VALOR_ANTIGO")
        {
            // Guid.Empty, the default, is replaced by a fresh GUID, so callers wanting the same
            // GUID on later calls must pass it in.
            uid = uid == Guid.Empty ? Guid.NewGuid() : uid;

            SqlParameter[] parameters = {
                new SqlParameter("ID", SqlDbType.UniqueIdentifier) { Value = uid},
                new SqlParameter("TABELA", SqlDbType.VarChar, 100) { Value = tableName },
                new SqlParameter("COLUNA", SqlDbType.VarChar, 100) { Value = columnName },
                new SqlParameter("VALOR_NOVO", SqlDbType.BigInt) { Value = 0, Direction = ParameterDirection.InputOutput }
            };

            _context.Database.ExecuteSqlRaw("EXEC LX_LJV.LJV_CONTROLE_GUID_BIGINT @ID, @TABELA, @COLUNA, @VALOR_NOVO OUTPUT", parameters);

            // VALOR_NOVO is InputOutput, sent as 0 and overwritten by the procedure; a DBNull
            // result would make Convert.ToInt64 throw.
            return Convert.ToInt64(parameters[3].Value);
        }
    }
}
