using Dapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Constants;
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Monitoria;

namespace Beltaro.ActiveSync.AzureFunctions.ChangeTrackNeoX.Repositories
{
    /// <summary>
    /// Monitoring rows of the batches sent to the event hubs, in the monitoring database. Each call
    /// opens and disposes its own connection.
    /// </summary>
    public class MonitorRepository : IMonitorRepository
    {
        private readonly IConnectionFactory _connectionFactory;

        public MonitorRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Records the batch as sent for integration (outgoing, one item, no errors) and keeps the JSON
        /// that was sent, so the batch can be sent again as it was.
        /// </summary>
        public async Task InsertMonitoriaLoteIntegracao(LoteIntegracao loteIntegracao, string json)
        {
            const string sqlLote = @"INSERT INTO MONITORIA_LOTE_INTEGRACAO
                                        (ID_LOTE, STATUS, DATA_CADASTRO, DATA_LOG, ID_INTEGRACAO, TIPO_INTEGRACAO,
                                         TOTAL_ITENS, ITENS_COM_ERRO, ID_BELTARO, ID_GPCON, VERSAO)
                                     OUTPUT INSERTED.ID_LOTE_INTEGRACAO_MONITORIA VALUES
                                        (@ID_LOTE, @status, GETDATE(), GETDATE(), @ID_INTEGRACAO, 1,
                                         1, 0, @ID_BELTARO, @ID_MELRAVIA, @VERSAO)";
            const string sqlJson = @"INSERT INTO [LX_MON].[MONITORIA_LOTE_INTEGRACAO_JSON]
                                        (ID_LOTE_INTEGRACAO_MONITORIA, CONTEUDO) VALUES
                                        (@idLoteIntegracaoMonitoria, @json)";

            using var connection = _connectionFactory.MonitorConnection();
            var idLoteIntegracaoMonitoria = await connection.QuerySingleAsync<long>(sqlLote, new
            {
                loteIntegracao.ID_LOTE,
                status = StatusLoteMonitor.EnviadoParaIntegracao,
                loteIntegracao.ID_INTEGRACAO,
                loteIntegracao.ID_BELTARO,
                loteIntegracao.ID_MELRAVIA,
                loteIntegracao.VERSAO
            });
            await connection.ExecuteAsync(sqlJson, new { idLoteIntegracaoMonitoria, json });
        }

        /// <summary>
        /// The monitoring row of the batch with the JSON first sent; null when the batch is unknown.
        /// </summary>
        public async Task<LoteRetry> GetLoteRetryInfo(Guid idLote)
        {
            const string sql = @"SELECT M.ID_LOTE_INTEGRACAO_MONITORIA IdLoteIntegracaoMonitoria, J.CONTEUDO Conteudo
                                 FROM MONITORIA_LOTE_INTEGRACAO M
                                      INNER JOIN [LX_MON].[MONITORIA_LOTE_INTEGRACAO_JSON] J
                                              ON J.ID_LOTE_INTEGRACAO_MONITORIA = M.ID_LOTE_INTEGRACAO_MONITORIA
                                 WHERE M.ID_LOTE = @idLote";

            using var connection = _connectionFactory.MonitorConnection();
            return await connection.QueryFirstOrDefaultAsync<LoteRetry>(sql, new { idLote });
        }

        /// <summary>
        /// A batch sent again is back at "sent for integration".
        /// </summary>
        public async Task UpdateMonitoriaLoteIntegracaoStatus(long idLoteIntegracaoMonitoria)
        {
            const string sql = @"UPDATE MONITORIA_LOTE_INTEGRACAO
                                 SET STATUS = @status
                                 WHERE ID_LOTE_INTEGRACAO_MONITORIA = @idLoteIntegracaoMonitoria";

            using var connection = _connectionFactory.MonitorConnection();
            await connection.ExecuteAsync(sql, new { idLoteIntegracaoMonitoria, status = StatusLoteMonitor.EnviadoParaIntegracao });
        }

        public async Task UpdateMonitoriaLoteIntegracaoStatus(Guid idLote, int status)
        {
            const string sql = @"UPDATE MONITORIA_LOTE_INTEGRACAO
                                 SET STATUS = @status
                                 WHERE ID_LOTE = @idLote";

            using var connection = _connectionFactory.MonitorConnection();
            await connection.ExecuteAsync(sql, new { idLote, status });
        }
    }
}
