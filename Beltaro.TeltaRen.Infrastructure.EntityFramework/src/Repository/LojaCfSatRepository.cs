/*
 * Hands out the next per-branch id for LOJA_CF_SAT rows from the counter table
 * CONTROLE_ID_LOJA_CF_SAT. One SQL batch runs on the context's own connection. It joins the
 * context's current transaction if there is one, or opens and commits its own otherwise. The first
 * call for a branch seeds the counter from the highest existing id, and every call then increments
 * and returns it.
 */
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System.Data;
namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Repository
{
    public class LojaCfSatRepository : ILojaCfSatRepository
    {
        private readonly TeltaRenContext context;
        public LojaCfSatRepository(TeltaRenContext context)
        {
            this.context = context;
        }

        public int ProximoIdLojaCfSat(string codigoFilial)
        {
            // A null code throws here before the ?? applies; the counter key is the upper-cased
            // code, while the seed query below uses the trimmed code.
            var nomeChave = codigoFilial.ToUpper() ?? "";
            var connection = context.Database.GetDbConnection();
            var transaction = context.Database.CurrentTransaction?.GetDbTransaction();

            using var cmd = connection.CreateCommand();
            cmd.Transaction = transaction;
            // UPDLOCK with HOLDLOCK keeps a range lock until the transaction ends, so two callers
            // cannot both seed one key. OUTPUT returns the incremented value: if the seed is 41,
            // this call returns 42.
            cmd.CommandText = @"
                                    IF NOT EXISTS (
                                        SELECT 1 FROM CONTROLE_ID_LOJA_CF_SAT WITH (UPDLOCK, HOLDLOCK)
                                        WHERE CODIGO_FILIAL = @NomeChave
                                    )
                                    BEGIN
                                        DECLARE @maxId INT;

                                        SELECT @maxId = ISNULL(MAX(ID_LOJA_CF_SAT), 0)
                                        FROM LOJA_CF_SAT
                                        WHERE Codigo_Filial = @CodigoFilial;

                                        INSERT INTO CONTROLE_ID_LOJA_CF_SAT (CODIGO_FILIAL, ULTIMO_ID)
                                        VALUES (@NomeChave, @maxId);
                                    END

                                    UPDATE CONTROLE_ID_LOJA_CF_SAT WITH (UPDLOCK)
                                    SET ULTIMO_ID = ULTIMO_ID + 1
                                    OUTPUT INSERTED.ULTIMO_ID
                                    WHERE CODIGO_FILIAL = @NomeChave;
                                ";

            var keyParam = cmd.CreateParameter();
            keyParam.ParameterName = "@NomeChave";
            keyParam.Value = nomeChave;

            cmd.Parameters.Add(keyParam);

            var code = cmd.CreateParameter();
            code.ParameterName = "@CodigoFilial";
            code.Value = codigoFilial.Trim();

            cmd.Parameters.Add(code);

            // The connection is opened only if EF has not already opened it, and it is not closed
            // here.
            if (connection.State != ConnectionState.Open)
                connection.Open();

            // Without an outer transaction, a local one keeps the row locks for the whole batch.
            using var ownTransaction = transaction == null ? connection.BeginTransaction() : null;
            if (ownTransaction != null)
                cmd.Transaction = ownTransaction;

            // ExecuteScalar returns the first column of the first row, which is the OUTPUT value
            // of the UPDATE.
            var result = cmd.ExecuteScalar();
            ownTransaction?.Commit();
            return (int)result;
        }
    }
}
