/*
 * Reads and writes RFID tag (EPC) data in SQL Server through Dapper. Each method opens its own
 * connection from the injected factory and disposes it when the method ends. The change-tracking
 * read uses the integration batch repository as its memory: it finds the last recorded version for
 * its integration id and the two caller ids, pulls newer changes, then records a batch with the
 * highest version found. The other methods look up one tag, look up a tag's numeric id, or hand an
 * XML movement document to a stored procedure.
 */
using Dapper;
using Beltaro.Engine.Infrastructure.Abstraction.ConnectionFactory;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Infrastructure.Dapper.Constants;
using Microsoft.Extensions.Configuration;
using System.Data;

namespace Beltaro.TeltaRen.Infrastructure.Dapper.Repository
{
    public class TagRfidRepository : ITagRfidRepository
    {
        private IConnectionFactory _connectionFactory;
        private ILoteIntegracaoRepository _loteIntegracaoRepository;
        /// <summary>
        /// Change context whose tracked rows are left out of the change query.
        /// </summary>
        private readonly string _sysChangeContext;

        public TagRfidRepository(
            IConnectionFactory connectionFactory, 
            ILoteIntegracaoRepository   loteRepo, 
            IConfiguration configuration)
        {
            this._connectionFactory = connectionFactory;
            this._loteIntegracaoRepository = loteRepo;
            // A missing setting becomes an empty string, and the query then compares against NULL
            // instead of this text.
            this._sysChangeContext = configuration.GetValue<string>("SYS_CHANGE_CONTEXT") ?? "";
        }

        /// <summary>
        /// Returns one row per EPC changed since the last recorded batch, with the highest change
        /// version seen for it across the tag and tag-detail change tables, then records that
        /// batch. Example: last VERSAO is 150, tag A changed at 151 and its detail at 153; this
        /// gives one row for A with VERSAO 153, and a batch with version 153 is stored, so the next
        /// call starts after 153.
        /// </summary>
        public async Task<IEnumerable<TagRfidChangeTrackQueryResult>> GetChangeTrackTagRfid(int _idBeltaro, int _idMelravia)
        {
            using var connection = this._connectionFactory.Connection();

            // With no earlier batch the baseline stays 0. Deletes are dropped. The context setting
            // is written into the SQL text as it stands rather than passed as a parameter; when it
            // is empty, the comparison with NULL is never true under default NULL handling, so
            // only rows with a NULL context pass. NEWID() runs per row, so each EPC row carries
            // its own IDLOTE.
            string query = @$"
							DECLARE @VERSAO BIGINT = 0;
							SELECT 
								@VERSAO = ISNULL(MAX(VERSAO), @VERSAO)
							FROM 
								LOTE_INTEGRACAO
							WHERE 
								ID_INTEGRACAO = @idIntegracao
								AND ID_BELTARO = @_idBeltaro
								AND ID_GPCON = @_idMelravia;

                                SELECT NEWID() AS IDLOTE,
                                    RTRIM(F.EPC) AS CODEPC,
                                    MAX(F.SYS_CHANGE_VERSION) AS VERSAO,
                                    @idIntegracao AS IDINTEGRACAO,
                                    @_idBeltaro AS IDLINX,
                                    @_idMelravia AS IDGPECON 
                                FROM (
                                    SELECT DISTINCT
	                                    EPC.EPC, 
                                        MEGA.SYS_CHANGE_VERSION 
                                    FROM 
	                                    CHANGETABLE(CHANGES MEGA_EPC, @Versao) MEGA
	                                    JOIN MEGA_EPC EPC ON EPC.ID_EPC = MEGA.ID_EPC
	                                    JOIN MEGA_EPC_DETALHE DET ON DET.ID_EPC = EPC.ID_EPC
                                        JOIN PRODUTOS PROD ON PROD.PRODUTO = DET.PRODUTO
                                        JOIN EMPRESA EMP ON EMP.EMPRESA = PROD.EMPRESA
                                    WHERE 
                                        EMP.ID_BELTARO = @_idBeltaro 
                                        AND MEGA.SYS_CHANGE_OPERATION <> 'D' 
                                        AND (MEGA.SYS_CHANGE_CONTEXT <> {(string.IsNullOrEmpty(this._sysChangeContext) ? "NULL" : this._sysChangeContext)} OR MEGA.SYS_CHANGE_CONTEXT IS NULL)

								UNION

                                    SELECT DISTINCT
	                                    EPC.EPC, 
                                        MEGA.SYS_CHANGE_VERSION 
                                    FROM 
	                                    CHANGETABLE(CHANGES MEGA_EPC_DETALHE, @Versao) MEGA
	                                    JOIN MEGA_EPC_DETALHE DET ON DET.ID_EPC = MEGA.ID_EPC
	                                    JOIN MEGA_EPC EPC ON EPC.ID_EPC = DET.ID_EPC
                                        JOIN PRODUTOS PROD ON PROD.PRODUTO = DET.PRODUTO
                                        JOIN EMPRESA EMP ON EMP.EMPRESA = PROD.EMPRESA
                                    WHERE 
                                        EMP.ID_BELTARO = @_idBeltaro 
                                        AND MEGA.SYS_CHANGE_OPERATION <> 'D' 
                                        AND (MEGA.SYS_CHANGE_CONTEXT <> {(string.IsNullOrEmpty(this._sysChangeContext) ? "NULL" : this._sysChangeContext)} OR MEGA.SYS_CHANGE_CONTEXT IS NULL)

                                    ) F
                                GROUP BY F.EPC";

            // The same id scopes both the baseline lookup in the query and the batch record
            // written below.
            int idIntegracao = EIntegracoes.TagRfidByErpAzure;
            int idBeltaro = _idBeltaro;
            int idMelravia = _idMelravia;

            var param = new
            {
                idIntegracao,
                _idBeltaro = idBeltaro,
                _idMelravia = idMelravia,
                _sysChangeContext = !string.IsNullOrEmpty(this._sysChangeContext) ? (object)this._sysChangeContext : DBNull.Value
            };

            var execute = await connection.QueryAsync<TagRfidChangeTrackQueryResult>(query, param);
            var results = execute.ToList();

            // The batch takes the first row's IDLOTE. With no rows a new Guid is made, but it is
            // never stored because the version then stays 0.
            var idLote = results?.FirstOrDefault()?.IdLote ?? Guid.NewGuid();
            var ultimaVersion = results.Count > 0 ? results.Max(r => r.Versao) : 0;

            // The batch is stored before results are returned, so the next call starts after this
            // version whatever the caller does with these rows. No rows means nothing is stored,
            // and the next call rereads from the same baseline.
            if (ultimaVersion > 0)
            {
                var loteIntegracao = new LoteIntegracao
                {
                    IdLote = idLote,
                    IdIntegracao = idIntegracao,
                    IdBeltaro = _idBeltaro,
                    Versao = ultimaVersion,
                    IdGpcon = _idMelravia
                };

                await this._loteIntegracaoRepository.InsertLoteAsync(loteIntegracao);
            }

            return results;
        }

        /// <summary>
        /// Finds a tag by code within the given company ids. The stored EPC is trimmed, but the
        /// argument is compared as given. With no match, an empty result object comes back instead
        /// of null.
        /// </summary>
        public async Task<TagRfidQueryResult> ObterTagRfidAsync(string codigoTagRfid, int idBeltaro, int idMelravia)
        {
            using var connection = this._connectionFactory.Connection();

            // Dapper matches these column aliases to the result type's properties by name.
            string query = @"
                            SELECT 
								EPC.EPC, 
								EPC_DET.ID_EPC AS IDEPC, 
								EPC_DET.PRODUTO, 
								EPC_DET.COR_PRODUTO AS CORPRODUTO, 
								EPC_DET.TAMANHO, 
								EPC_DET.MATERIAL, 
								EPC_DET.COR_MATERIAL AS CORMATERIAL, 
								EPC_DET.EAN13, 
								EPC_DET.SERIAL, 
								EPC_DET.ATUALIZACAO, 
								EPC_DET.COD_FILIAL AS CODFILIAL, 
								EPC_DET.ULTIMO_TIPO_MOV AS ULTIMOTIPOMOV, 
								EPC_DET.INATIVO,
								EMP.ID_BELTARO AS IDLINX,
								EMP.ID_MELRAVIA AS IDGPECON
                            FROM MEGA_EPC EPC
                            JOIN MEGA_EPC_DETALHE  EPC_DET 
	                            ON EPC_DET.ID_EPC = EPC.ID_EPC
                            JOIN PRODUTOS PROD 
	                            ON PROD.PRODUTO = EPC_DET.PRODUTO
                            JOIN EMPRESA EMP 
	                            ON EMP.EMPRESA = PROD.EMPRESA
                            WHERE EMP.ID_BELTARO = @idBeltaro
                            AND EMP.ID_MELRAVIA = @idMelravia
                            AND TRIM(EPC.EPC) = @codigoTagRfid";

            var param = new
            {
                codigoTagRfid,
                idBeltaro,
                idMelravia,
            };

            var execute = await connection.QueryFirstOrDefaultAsync<TagRfidQueryResult>(query, param);
            return execute ?? new TagRfidQueryResult();
        }

        public async Task InsertTagRfidMovAsync(string xmlTagRfidMov)
        {
            using var connection = this._connectionFactory.Connection();

            var parameters = new DynamicParameters();
            parameters.Add("@xml", xmlTagRfidMov, DbType.String);

            await connection.ExecuteAsync("SP_MEGA_GERIR_EPC", parameters, commandType: CommandType.StoredProcedure);
        }

        /// <summary>
        /// Looks up a tag's id by exact EPC match, without the trim used in the lookup above. The
        /// value is read as int, so no match yields 0, not null.
        /// </summary>
        public async Task<int?> ObterIdEpc(string codEpc)
        {
            using var connection = this._connectionFactory.Connection();

            string query = @"
                            SELECT 
								EPC.ID_EPC
                            FROM MEGA_EPC EPC
                            WHERE EPC.EPC = @codEpc";

            var param = new
            {
                codEpc
            };

            return await connection.QueryFirstOrDefaultAsync<int>(query, param);
        }
    }
}
