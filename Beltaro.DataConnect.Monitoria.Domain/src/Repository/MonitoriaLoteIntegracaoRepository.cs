/*
 * Reads and writes the SQL Server monitoring rows for integration batches with Dapper. Each batch
 * has a parent row keyed by a generated long id, plus execution, error and JSON rows that
 * reference that id. A caller first creates the parent with InsertMonitoriaLoteIntegracaoAsync or
 * finds its id with GetMonitoriaLoteIntegracaoIdAsync, then passes that id to the child inserts
 * and to the status and retry updates. Every query gets a fresh connection from the factory and
 * disposes it when done. Integration descriptions and the retry key list are kept in the shared
 * IMemoryCache, with hour-based expiry read from configuration.
 */
using Dapper;
using Beltaro.DataConnect.Monitoria.Domain.Abstraction.ConnectionFactory;
using Beltaro.DataConnect.Monitoria.Domain.Abstraction.Repository;
using Beltaro.DataConnect.Monitoria.Entity.Enums;
using Beltaro.DataConnect.Monitoria.Entity.Model;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace Beltaro.DataConnect.Monitoria.Domain.Repository
{
    public class MonitoriaLoteIntegracaoRepository : IMonitoriaLoteIntegracaoRepository
    {
        private IConnectionFactory _connectionFactory;
        private IMemoryCache _cache;
        /// <summary>
        /// Both expirations are in hours (see CacheOptions); GetValue&lt;int?&gt; gives null for a
        /// missing configuration key, so the defaults 1 and 6 then apply.
        /// </summary>
        private readonly int _slidingExpiration;
        private readonly int _absoluteExpiration;

        public MonitoriaLoteIntegracaoRepository(IConnectionFactory connectionFactory, IMemoryCache cache, IConfiguration configuration)
        {
            _connectionFactory = connectionFactory;
            _cache = cache;
            _slidingExpiration = configuration.GetValue<int?>("Cache:SlidingExpiration") ?? 1;
            _absoluteExpiration = configuration.GetValue<int?>("Cache:AbsoluteExpiration") ?? 6; ;
        }

        /// <summary>
        /// Column aliases map each column onto the entity property of the same name, including
        /// ID_GPCON onto IdMelravia; with no matching row the result is null, and with several rows
        /// only the first is used.
        /// </summary>
        public async Task<MonitoriaLoteIntegracao> GetMonitoriaLoteIntegracaoAsync(Guid idLote)
        {
            string sql = @"  SELECT 
                                    ID_LOTE_INTEGRACAO_MONITORIA IdLoteIntegracaoMonitoria, 
                                    ID_LOTE IdLote, STATUS Status, DATA_CADASTRO DataCadastro,
                                    DATA_LOG DataLog, ID_INTEGRACAO IdIntegracao, 
                                    TIPO_INTEGRACAO TipoIntegracao, TOTAL_ITENS TotalItens,
                                    ITENS_COM_ERRO ItensComErro, ID_BELTARO IdBeltaro, ID_GPCON IdMelravia,
                                    VERSAO Versao, RETRIES Retries
                                FROM 
                                    MONITORIA_LOTE_INTEGRACAO
                                WHERE 
                                    ID_LOTE = @idLote";

            using (var connection = _connectionFactory.Connection())
            {
                return await connection.QueryFirstOrDefaultAsync<MonitoriaLoteIntegracao>(sql, new { idLote = idLote });
            }
        }

        /// <summary>
        /// The id comes back as 0 when no row matches, because QueryFirstOrDefault of a long yields
        /// default(long), so callers can treat 0 as not found.
        /// </summary>
        public async Task<long> GetMonitoriaLoteIntegracaoIdAsync(Guid idLote)
        {
            string sql = @"  SELECT 
                                    ID_LOTE_INTEGRACAO_MONITORIA
                                FROM 
                                    MONITORIA_LOTE_INTEGRACAO
                                WHERE 
                                    ID_LOTE = @idLote";

            using (var connection = _connectionFactory.Connection())
            {
                return await connection.QueryFirstOrDefaultAsync<long>(sql, new { idLote = idLote });
            }
        }

        public async Task UpdateStatusLoteIntegracaoAsync(long idLoteIntegracaoMonitoria, LogStatus logStatus)
        {
            // Only Erro and Fim have their own batch status; every other LogStatus value marks the
            // batch Pending, and Dapper sends the resulting enum as its underlying integer.
            var loteStatus = logStatus switch
            {
                LogStatus.Erro => LoteStatus.Error,
                LogStatus.Fim => LoteStatus.Complete,
                _ => LoteStatus.Pending,
            };

            string sql = @"  UPDATE 
                                    MONITORIA_LOTE_INTEGRACAO
                                SET 
                                    STATUS = @loteStatus 
                                WHERE
                                    ID_LOTE_INTEGRACAO_MONITORIA = @idLoteIntegracaoMonitoria ";

            using (var connection = _connectionFactory.Connection())
            {
                await connection.ExecuteAsync(sql, new { idLoteIntegracaoMonitoria, loteStatus });
            }
        }

        /// <summary>
        /// Dapper binds each @ parameter to the property of the same name on the passed entity, so
        /// renaming a property breaks the insert.
        /// </summary>
        public async Task InsertMonitoriaLoteIntegracaoExecucao(MonitoriaLoteIntegracaoExecucao monitoriaLoteIntegracaoExecucao)
        {
            string sql = @$" INSERT INTO [LX_MON].[MONITORIA_LOTE_INTEGRACAO_EXECUCAO] 
                            (ID_LOTE_INTEGRACAO_MONITORIA, DATA_LOG, DATA_INICIO,
                               DATA_FIM, STATUS, LOGICAPP_RUNID, LOGICAPP_NOME,
                               HTTP_STATUS, NOME_ETAPA) VALUES 
                            (@IdLoteIntegracaoMonitoria, @DataLog, @DataInicio, @DataFim, @Status,
                              @LogicAppRunId, @LogicAppNome, @HttpStatus, @NomeEtapa)  ";
            using (var connection = _connectionFactory.Connection())
            {
                await connection.ExecuteAsync(sql, monitoriaLoteIntegracaoExecucao);
            }
        }

        /// <summary>
        /// The error row is linked to its batch only through IdLoteIntegracaoMonitoria, which
        /// should be an id returned by InsertMonitoriaLoteIntegracaoAsync or
        /// GetMonitoriaLoteIntegracaoIdAsync.
        /// </summary>
        public async Task InsertMonitoriaLoteIntegracaoErro(MonitoriaLoteIntegracaoErro monitoriaLoteIntegracaoErro)
        {
            string sql = @$" INSERT INTO [LX_MON].[MONITORIA_LOTE_INTEGRACAO_ERRO] 
                            (ID_LOTE_INTEGRACAO_MONITORIA, LOGICAPP_RUNID, NOME_ETAPA, ERRO) VALUES 
                            (@IdLoteIntegracaoMonitoria, @LogicAppRunId, @NomeEtapa, @Erro)  ";
            using (var connection = _connectionFactory.Connection())
            {
                await connection.ExecuteAsync(sql, monitoriaLoteIntegracaoErro);
            }
        }

        /// <summary>
        /// OUTPUT INSERTED returns the id generated for the new row in the same statement, and
        /// QuerySingleAsync throws unless exactly one row comes back; RETRIES is not in the column
        /// list, so the entity's Retries value is not written.
        /// </summary>
        public async Task<long> InsertMonitoriaLoteIntegracaoAsync(MonitoriaLoteIntegracao monitoriaLoteIntegracao)
        {
            string sql = @"INSERT INTO MONITORIA_LOTE_INTEGRACAO 
                                            (ID_LOTE, STATUS, DATA_CADASTRO, DATA_LOG, ID_INTEGRACAO, TIPO_INTEGRACAO, 
                                            TOTAL_ITENS, ITENS_COM_ERRO, ID_BELTARO, ID_GPCON, VERSAO)
                                            OUTPUT INSERTED.ID_LOTE_INTEGRACAO_MONITORIA VALUES
                                            (@IdLote, @Status, @DataCadastro , @DataLog , @IdIntegracao, @TipoIntegracao, 
                                             @TotalItens, @ItensComErro, @IdBeltaro, @IdMelravia, @Versao )";
            using (var connection = _connectionFactory.Connection())
            {
                return await connection.QuerySingleAsync<long>(sql, monitoriaLoteIntegracao);
            }
        }

        /// <summary>
        /// Stores the JSON content of a batch as a child row of the parent id.
        /// </summary>
        public async Task InsertMonitoriaLoteIntegracaoJsonAsync(MonitoriaLoteIntegracaoJson monitoriaLoteIntegracaoJson)
        {
            var sql = @"INSERT INTO [LX_MON].[MONITORIA_LOTE_INTEGRACAO_JSON]
                                (ID_LOTE_INTEGRACAO_MONITORIA, CONTEUDO) VALUES
                                (@IdLoteIntegracaoMonitoria , @Conteudo)";
            using (var connection = _connectionFactory.Connection())
            {
                await connection.ExecuteAsync(sql, monitoriaLoteIntegracaoJson);
            }
        }

        public async Task<MonitoriaDescIntegracao> GetMonitoriaDescIntegracao(int idIntegracao)
        {
            // One cache entry per integration; for example, idIntegracao 7 uses the key
            // IdIntegracao_7.
            var cacheKey = $"IdIntegracao_{idIntegracao}";

            if (!_cache.TryGetValue(cacheKey, out MonitoriaDescIntegracao? monitoriaDescIntegracao))
            {
                var sql = @"  SELECT 
                                        ID_INTEGRACAO IdIntegracao, QTDE_RETRIES QtdeRetries
                                FROM 
                                    MONITORIA_DESC_INTEGRACAO
                                WHERE 
                                    ID_INTEGRACAO = @idIntegracao";

                using (var connection = _connectionFactory.Connection())
                {
                    // A null result for an unknown id is cached as well, so the database is not
                    // asked again for that id until the entry expires.
                    monitoriaDescIntegracao = await connection.QueryFirstOrDefaultAsync<MonitoriaDescIntegracao>(sql, new { idIntegracao = idIntegracao });
                    _cache.Set(cacheKey, monitoriaDescIntegracao, CacheOptions());
                }
            }

            return monitoriaDescIntegracao;
        }

        public async Task UpdateMonitoriaLoteIntegracaoRetryCount(long idLoteIntegracaoMonitoria)
        {
            // Incrementing inside the UPDATE lets the database add one atomically, so concurrent
            // calls do not lose counts as a read-then-write would.
            string sql = @"  UPDATE 
                                    MONITORIA_LOTE_INTEGRACAO
                                SET 
                                    RETRIES = RETRIES + 1
                                WHERE
                                    ID_LOTE_INTEGRACAO_MONITORIA = @idLoteIntegracaoMonitoria ";

            using (var connection = _connectionFactory.Connection())
            {
                await connection.ExecuteAsync(sql, new { idLoteIntegracaoMonitoria });
            }
        }

        public async Task<List<string>> GetMonitoriaRetryInfo()
        {
            // All keys sit under one cache entry, which is loaded in full from
            // MONITORIA_RETRY_INFO on a miss.
            var cacheKey = $"RetryInfo";
            var retryInfoList = new List<string>();

            if (!_cache.TryGetValue(cacheKey, out object retryInfoObject))
            {
                var sql = @"  SELECT 
                                        CHAVE
                                FROM 
                                    [LX_MON].[MONITORIA_RETRY_INFO]";

                using (var connection = _connectionFactory.Connection())
                {
                    retryInfoList = (await connection.QueryAsync<string>(sql)).ToList();
                    // The cached List is the same instance that is returned to callers, so a
                    // caller that changes it changes what later calls see.
                    _cache.Set(cacheKey, retryInfoList, CacheOptions());
                }
            }
            else
            {
                // A null stored under the key is turned into an empty list, so the method never
                // returns null.
                retryInfoList = (List<string>)(retryInfoObject ?? new List<string>());
            }

            return retryInfoList;
        }

        /// <summary>
        /// Sliding and absolute expiry combine: with the defaults, an entry is dropped after 1 hour
        /// without reads, and at the latest 6 hours after it was set, however often it is read.
        /// </summary>
        private MemoryCacheEntryOptions CacheOptions()
        {
            return new MemoryCacheEntryOptions()
                .SetSlidingExpiration(TimeSpan.FromHours(_slidingExpiration))
                .SetAbsoluteExpiration(TimeSpan.FromHours(_absoluteExpiration));
        }
    }
}
