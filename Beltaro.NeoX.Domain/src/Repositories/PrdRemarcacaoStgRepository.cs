/*
 * Stages a price markdown. It finds the chain banner and the price table, creates or updates the
 * price table through EF Core, and then writes a header row to the markdown staging table. When
 * the command has items, it also bulk-copies one SKU row per item, each linked to that header. The
 * public method saves the price table first, then checks for a duplicate batch, then opens a
 * transaction in which the header insert and the bulk copy share the context's connection. The
 * header's generated id links the item rows to it, so the header insert must come first.
 */
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.Integracao.Security.Contracts;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Repositories;
using Beltaro.NeoX.Domain.Utils;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction.Persistence.EntityFrameworkCore;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System.Data;
using System.Diagnostics.CodeAnalysis;

namespace Beltaro.NeoX.Domain.Repositories
{
    /// <summary>
    /// Repository over NeoXContext that mixes tracked EF Core entities with raw SQL and SqlBulkCopy
    /// on one connection; businessHelper supplies the user name stored on each header.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class PrdRemarcacaoStgRepository(NeoXContext context, IBusinessHelper businessHelper) : IPrdRemarcacaoStgRepository
    {
        /// <summary>
        /// Validates and stores one markdown command. It throws AppException for an unknown banner,
        /// for an unknown currency (checked only when a new price table must be built) or for a
        /// batch id that is already staged.
        /// </summary>
        public async Task InsertPrdRemarcacaoStg(AddPrecoRemarcacaoCommand addPrecoRemarcacaoCommand, CancellationToken cancellationToken)
        {
            AddPrecoRemarcacao remarcacao = addPrecoRemarcacaoCommand.Remarcacao;

            // When the command carries no banner code, parameter 450981 for the command's
            // IdBeltaro supplies it; trailing spaces are trimmed so the equality lookup below can
            // match.
            if (string.IsNullOrWhiteSpace(remarcacao.CodBandeiraRede))
            {
                string codBandeiraRede = await GetValorParametro(450981, remarcacao.IdBeltaro, cancellationToken);
                remarcacao.CodBandeiraRede = codBandeiraRede?.TrimEnd();
            }

            // Pesquisa bandeira de rede
            int _temp = await context.TbcBandeiraRede.AsNoTracking()
                .Where(i => i.CodBandeiraRede == remarcacao.CodBandeiraRede).Select(i => i.IdBandeiraRede).FirstOrDefaultAsync(cancellationToken);
            // Projecting to a plain int yields 0 when no banner code matches, so 0 is the
            // not-found case tested next.
            int? idBandeiraRede = _temp;
            if (idBandeiraRede is null or 0)
            {
                throw new AppException($"Bandeira Rede - Código: [{remarcacao.CodBandeiraRede}] inválida.");
            }

            // This lookup by table code is tracked; an existing price table is updated in place,
            // otherwise a new one is built from the command.
            PrdTabelaPreco? prdTabelaPreco = await context.PrdTabelaPrecos.FirstOrDefaultAsync(i => i.CodTabelaPreco == remarcacao.CodTabelaPreco, cancellationToken);

            if (prdTabelaPreco == null)
            {
                // Busca a moeda pela sigla
                short? idMoeda = await context.TcsMoedaIndicadors.AsNoTracking().Where(i => i.SiglaMoedaIndicador == remarcacao.SiglaMoeda).Select(i => i.IdMoedaIndicador).FirstOrDefaultAsync(cancellationToken);
                // As with the banner, a missing currency symbol comes back as 0 from the
                // projection and is rejected here.
                if (idMoeda is null or 0)
                {
                    throw new AppException($"Moeda: [{remarcacao.SiglaMoeda}] inválida.");
                }

                // Parameter 450990 gives the price table group as text; Convert.ToInt32 turns a
                // null value into 0 and throws FormatException on non-numeric text.
                string idGrupoTabPreco = await GetValorParametro(450990, remarcacao.IdBeltaro, cancellationToken);

                // New tables start with zero markup and a creation time from Calendario's Brasília
                // clock; IdTabPreco is read after the save below to fill the header row.
                prdTabelaPreco = new PrdTabelaPreco
                {
                    IdBeltaro = remarcacao.IdBeltaro,
                    IdMoedaIndicador = idMoeda.Value,
                    CodTabelaPreco = remarcacao.CodTabelaPreco,
                    DescTabelaPreco = remarcacao.DescTabelaPreco,
                    LxTipoPreco = remarcacao.LxTipoPreco,
                    DataCriacao = Calendario.GetDataHoraBrasilia(),
                    Inativo = remarcacao.Inativo,
                    Obs = remarcacao.Obs,
                    IdGrupoTabPreco = Convert.ToInt32(idGrupoTabPreco),
                    IdBandeiraRede = idBandeiraRede,
                    MarkupPadrao = decimal.Zero
                };

                context.Add(prdTabelaPreco);
            }
            else
            {
                // Only description, inactive flag, notes and price type are overwritten on an
                // existing table; currency, group and banner keep their stored values.
                context.Attach(prdTabelaPreco);
                prdTabelaPreco.DescTabelaPreco = remarcacao.DescTabelaPreco;
                prdTabelaPreco.Inativo = remarcacao.Inativo;
                prdTabelaPreco.Obs = remarcacao.Obs;
                prdTabelaPreco.LxTipoPreco = remarcacao.LxTipoPreco;
            }

            // This save runs before the transaction below is opened, so the price table change
            // stays stored even if the duplicate check or the staging inserts then fail.
            await context.SaveChangesAsync(cancellationToken);

            // Example: Inativo false with 3 items gives false, which stages a processable header
            // plus 3 SKU rows; Inativo true, or 0 items, gives true, which stages only a header
            // marked as a table update.
            bool indicaAtualizacao = remarcacao.Inativo || addPrecoRemarcacaoCommand.Items.Count == 0;
            await VerificaExistencia(remarcacao.IdLote, cancellationToken);

            // Inicia uma transação no contexto EF Core
            using var transaction = await context.Database.BeginTransactionAsync(cancellationToken);

            try
            {
                // The Value access cannot fail here because a 0 or null banner id already threw
                // above.
                int idRemarcacao = await AddPrdRemarcacaoStg(remarcacao, prdTabelaPreco.IdTabPreco, idBandeiraRede!.Value, indicaAtualizacao, cancellationToken);

                if (!indicaAtualizacao)
                {
                    // Must follow the header insert, since every item row carries the header id it
                    // returned.
                    await AddPrSkudRemarcacaoStg(idRemarcacao, addPrecoRemarcacaoCommand, cancellationToken);
                }

                await transaction.CommitAsync(cancellationToken);
            }
            catch
            {
                // Rolling back discards the header and any bulk-copied rows together; the original
                // exception is then rethrown unchanged.
                await transaction.RollbackAsync(cancellationToken);
                throw;
            }
        }

        /// <summary>
        /// The output parameter is assigned only when a row with this batch id exists; with no
        /// match it comes back as DBNull, so any other value means the batch was already staged.
        /// </summary>
        private async Task VerificaExistencia(Guid idLote, CancellationToken cancellationToken)
        {
            var parameters = new[]
            {
                new SqlParameter("IdLote", SqlDbType.UniqueIdentifier) { Value = idLote },
                new("@Qtde", SqlDbType.Int) { Direction = ParameterDirection.Output }
            };

            const string sql = "SELECT @Qtde = 1 FROM [LX_PRD].[PRD_REMARCACAO_STG] WHERE ID_LOTE = @IdLote";
            await context.Database.ExecuteSqlRawAsync(sql, parameters, cancellationToken);

            if (parameters[^1].Value != DBNull.Value)
            {
                throw new AppException("Remarcação já existe.");
            }
        }

        private async Task<int> AddPrdRemarcacaoStg(AddPrecoRemarcacao remarcacao, int idTabPreco, int idBandeiraRede, bool indicaAtualizacao, CancellationToken cancellationToken)
        {
            const string sql = @"INSERT INTO [LX_PRD].[PRD_REMARCACAO_STG]
                                        (ID_BELTARO, ID_MELRAVIA, ID_LOTE, ID_TAB_PRECO, DESC_REMARCACAO, ID_BANDEIRA_REDE, DATA_CRIACAO,
                                        DATA_FIM_VIGENCIA, OBS, USUARIO, LX_TIPO_PRECO, NOME_FILIAL, STATUS_PROCESSAMENTO)
                                        VALUES
                                        (@IdBeltaro, @IdMelravia, @IdLote, @IdTabPreco, @DescRemarcacao, @IdBandeiraRede, @DataCriacao, 
                                        @DataFimVigencia, @Obs, @Usuario, @LxTipoPreco, @NomeFilial, @StatusProcessamento)
                                        SELECT @InsertedId = @@IDENTITY;";

            // Example: an update-only call stores 3, while a call with items stores 0.
            int statusProcessamento = indicaAtualizacao ? 3 : 0; //prioridade / 0 = processar / não processar

            // String concatenation treats a null Obs as empty, so an update-only call with no
            // notes stores just the prefix text.
            string obs = (indicaAtualizacao ? "Atualização de Tabela de Preços. " : "") + remarcacao.Obs;

            // Parameters bind by name to the SQL text; the nullable end date and branch name are
            // sent as DBNull when they are null.
            var parameters = new[]
            {
                new SqlParameter("IdBeltaro", SqlDbType.Int) { Value = remarcacao.IdBeltaro },
                new SqlParameter("IdMelravia", SqlDbType.Int) { Value = remarcacao.IdMelravia },
                new SqlParameter("IdLote", SqlDbType.UniqueIdentifier) { Value = remarcacao.IdLote },
                new SqlParameter("IdTabPreco", SqlDbType.Int) { Value = idTabPreco },
                new SqlParameter("DescRemarcacao", SqlDbType.VarChar, 60) { Value = remarcacao.DescTabelaPreco },
                new SqlParameter("IdBandeiraRede", SqlDbType.Int) { Value = idBandeiraRede },
                new SqlParameter("DataCriacao", SqlDbType.DateTime) { Value = Calendario.GetDataHoraBrasilia() },
                new SqlParameter("DataFimVigencia", SqlDbType.DateTime) { Value = (object?)remarcacao.DataFimVigencia ?? DBNull.Value },
                new SqlParameter("Obs", SqlDbType.VarChar) {Value = obs ?? (object)DBNull.Value},
                new SqlParameter("Usuario", SqlDbType.VarChar, 60) { Value = businessHelper.GetNomeAutenticacao() },
                new SqlParameter("LxTipoPreco", SqlDbType.TinyInt) { Value = remarcacao.LxTipoPreco },
                new SqlParameter("NomeFilial", SqlDbType.VarChar, 60) {Value = remarcacao.NomeFilial ?? (object)DBNull.Value},
                new SqlParameter("SiglaMoeda", SqlDbType.VarChar, 6) { Value = remarcacao.SiglaMoeda },
                new SqlParameter("StatusProcessamento", SqlDbType.TinyInt) { Value = statusProcessamento },
                new SqlParameter("Inativo", SqlDbType.Bit) { Value = remarcacao.Inativo },
                new("@InsertedId", SqlDbType.Int) { Direction = ParameterDirection.Output }
            };

            await context.Database.ExecuteSqlRawAsync(sql, parameters, cancellationToken);

            // The output parameter is the last array entry, so ^1 reads the generated id.
            return Convert.ToInt32(parameters[^1].Value);
        }

        /// <summary>
        /// Fills an in-memory table with one row per command item and bulk-copies it into the SKU
        /// staging table.
        /// </summary>
        private async Task AddPrSkudRemarcacaoStg(int idRemarcacao, AddPrecoRemarcacaoCommand addPrecoRemarcacaoCommand, CancellationToken cancellationToken)
        {
            DataTable dataTable = GetDataTable();

            foreach (AddPrecoRemarcacaoItem item in addPrecoRemarcacaoCommand.Items)
            {
                var row = dataTable.NewRow();
                row["ID_REMARCACAO_STG"] = idRemarcacao;
                row["COD_ARTIGO"] = item.CodArtigo;
                row["COD_SKU"] = item.CodSku;
                row["PRECO"] = item.Preco;
                row["PRECO_ORIGINAL"] = item.PrecoOriginal;
                row["INDICA_ARTIGO"] = item.IndicaArtigo;
                row["INDICA_KIT"] = item.IndicaKit;
                dataTable.Rows.Add(row);
            }

            // Both casts assume SQL Server; CurrentTransaction is set only because the caller
            // opened a transaction before calling this method, and the bulk copy must join it to
            // be rolled back with the header.
            var connection = (SqlConnection)context.Database.GetDbConnection();
            var sqlTransaction = (SqlTransaction)context.Database.CurrentTransaction!.GetDbTransaction();
            // Rows are sent in batches of 5000, all inside the one transaction; for example,
            // 12,000 items go as three batches.
            using var bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.Default, sqlTransaction)
            {
                DestinationTableName = "LX_PRD.PRD_SKU_REMARCACAO_STG",
                BatchSize = 5000
            };

            // Mapping columns by name keeps the copy independent of the destination table's column
            // order.
            bulkCopy.ColumnMappings.Add("ID_REMARCACAO_STG", "ID_REMARCACAO_STG");
            bulkCopy.ColumnMappings.Add("COD_ARTIGO", "COD_ARTIGO");
            bulkCopy.ColumnMappings.Add("COD_SKU", "COD_SKU");
            bulkCopy.ColumnMappings.Add("PRECO", "PRECO");
            bulkCopy.ColumnMappings.Add("PRECO_ORIGINAL", "PRECO_ORIGINAL");
            bulkCopy.ColumnMappings.Add("INDICA_ARTIGO", "INDICA_ARTIGO");
            bulkCopy.ColumnMappings.Add("INDICA_KIT", "INDICA_KIT");

            await bulkCopy.WriteToServerAsync(dataTable, cancellationToken);
        }

        /// <summary>
        /// Column names and types match the mappings above; only COD_SKU is allowed to hold null.
        /// </summary>
        private static DataTable GetDataTable()
        {
            return new DataTable
            {
                Columns =
                {
                    new DataColumn { ColumnName = "ID_REMARCACAO_STG", DataType = typeof(int), AllowDBNull = false },
                    new DataColumn { ColumnName = "COD_ARTIGO", DataType = typeof(string), AllowDBNull = false },
                    new DataColumn { ColumnName = "COD_SKU", DataType = typeof(string), AllowDBNull = true },
                    new DataColumn { ColumnName = "PRECO", DataType = typeof(decimal), AllowDBNull = false },
                    new DataColumn { ColumnName = "PRECO_ORIGINAL", DataType = typeof(decimal), AllowDBNull = false },
                    new DataColumn { ColumnName = "INDICA_ARTIGO", DataType = typeof(bool), AllowDBNull = false },
                    new DataColumn { ColumnName = "INDICA_KIT", DataType = typeof(bool), AllowDBNull = false }
                }
            };
        }

        /// <summary>
        /// Returns the first value for this parameter id and IdBeltaro pair, or null when no such
        /// row exists.
        /// </summary>
        private async Task<string> GetValorParametro(int idParametro, int idBeltaro, CancellationToken cancellationToken)
            => await context.TcsParametroValor.AsNoTracking().Where(i => i.IdParametro == idParametro && i.IdBeltaro == idBeltaro).Select(i => i.ValorParametro).FirstOrDefaultAsync(cancellationToken);
    }
}
