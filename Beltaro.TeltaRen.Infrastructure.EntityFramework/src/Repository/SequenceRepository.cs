using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Microsoft.EntityFrameworkCore;
using System.Text.RegularExpressions;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Repository
{
    /// <summary>
    /// Next value of a code column named as "TABLE.COLUMN", for example "CONTATO.CODIGO_CONTATO".
    /// </summary>
    public class SequenceRepository : ISequenceRepository
    {
        private static readonly Regex TabelaColuna = new(@"^([A-Za-z_][A-Za-z0-9_]*)\.([A-Za-z_][A-Za-z0-9_]*)$");
        private readonly TeltaRenSequenceContext context;

        public SequenceRepository(TeltaRenSequenceContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// Reads the highest numeric value of the column under an update lock, so concurrent
        /// callers for the same table wait, and returns it plus one. The table and column come from
        /// the name, which must be two plain identifiers.
        /// </summary>
        public async Task<string> GetNewSequence(string tabelaColuna)
        {
            var match = TabelaColuna.Match(tabelaColuna ?? "");
            if (!match.Success)
            {
                throw new ArgumentException($"Sequência inválida: {tabelaColuna}");
            }

            var tabela = match.Groups[1].Value;
            var coluna = match.Groups[2].Value;

            var sql = $"SELECT CAST(ISNULL(MAX(CAST([{coluna}] AS BIGINT)), 0) + 1 AS VARCHAR(20)) AS [Value] " +
                      $"FROM [{tabela}] WITH (UPDLOCK, HOLDLOCK) WHERE ISNUMERIC([{coluna}]) = 1";

            return await context.Database.SqlQueryRaw<string>(sql).FirstAsync();
        }
    }
}
