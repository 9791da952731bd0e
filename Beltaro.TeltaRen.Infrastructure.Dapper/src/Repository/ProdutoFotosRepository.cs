/*
 * Reads product photo changes from SQL Server change tracking, starting after the last version
 * stored for the same integration and id pair, and records a new batch after each read that finds
 * rows. One method returns photos that were inserted or updated, using their current column
 * values. The other returns deleted photos, taken from the change table alone. Both read the
 * context text that the constructor loads once, and both run the query first and write the batch
 * after it. Writing the batch is what moves the start version forward for the next run.
 */
using Dapper;
using Beltaro.Engine.Infrastructure.Abstraction.ConnectionFactory;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Infrastructure.Dapper.Constants;
using Microsoft.Extensions.Configuration;

namespace Beltaro.TeltaRen.Infrastructure.Dapper.Repository
{
    public class ProdutoFotosRepository : IProdutoFotosRepository
    {
        /// <summary>
        /// Each method gets a connection from this factory and disposes it in its own finally
        /// block.
        /// </summary>
        private IConnectionFactory _connectionFactory;
        /// <summary>
        /// Stores the batch whose version sets where the next read of each change stream starts.
        /// </summary>
        private readonly ILoteIntegracaoRepository _loteIntegracaoRepository;
        /// <summary>
        /// This text is placed into the SQL as it stands, not sent as a query parameter.
        /// </summary>
        private readonly string sysChangeContext;

        public ProdutoFotosRepository(IConnectionFactory connectionFactory, ILoteIntegracaoRepository loteIntegracaoRepository, IConfiguration configuration)
        {
            _connectionFactory = connectionFactory;
            _loteIntegracaoRepository = loteIntegracaoRepository;
            // A missing setting becomes an empty string, and both queries then compare against
            // NULL instead of this text.
            sysChangeContext = configuration.GetValue<string>("SYS_CHANGE_CONTEXT") ?? "";
        }

        /// <summary>
        /// The start version is the highest VERSAO in LOTE_INTEGRACAO for this integration and id
        /// pair, or 0 if there is none. CHANGETABLE then returns only changes after that version.
        /// ROW_NUMBER keeps the newest change for each product and photo number, so a photo that
        /// changed several times appears once. Joining to PRODUTOS_FOTO gives the row's present
        /// values rather than the changed ones. Rows are kept only when FOTO_LOJA = 1 and the
        /// product's company matches both ids.
        /// </summary>
        public async Task<IEnumerable<ProdutoFotosResult>> GetProdutoFotoAsync(int idBeltaro, int idMelravia)
        {
            // Procurar is 1 only when PATH_FOTO starts with 'C'. A NULL path becomes '' and gives
            // 0. NEWID() produces a different idLote on every row.
            String query = @"
            DECLARE @VERSAO BIGINT = 0;

            SELECT @VERSAO = ISNULL(MAX(VERSAO), @VERSAO)
            FROM LOTE_INTEGRACAO
            WHERE ID_INTEGRACAO = @idIntegracao
              AND ID_BELTARO       = @idBeltaro
              AND ID_GPCON      = @idMelravia;

            WITH FotosComVersao AS (
                SELECT
                    CT.PRODUTO,
                    CT.NUMERO_FOTO,
                    CT.SYS_CHANGE_VERSION,
                    ROW_NUMBER() OVER (
                        PARTITION BY CT.PRODUTO, CT.NUMERO_FOTO
                        ORDER BY CT.SYS_CHANGE_VERSION DESC
                    ) AS RN
                FROM CHANGETABLE (CHANGES PRODUTOS_FOTO, @VERSAO) AS CT
                WHERE 
                CT.SYS_CHANGE_OPERATION <> 'D' 
                AND (CT.SYS_CHANGE_CONTEXT <> " + (string.IsNullOrEmpty(sysChangeContext) ? "NULL" : sysChangeContext) + @" OR  CT.SYS_CHANGE_CONTEXT IS NULL)
            )
            SELECT
                NEWID()                   AS idLote,
                @idBeltaro                   AS idBeltaro,
                @idMelravia                 AS idMelravia,
                Ltrim(rtrim(P.PRODUTO))   AS CodProduto,
                P.NUMERO_FOTO             AS NumeroFoto,
                P.LEGENDA                 AS Legenda,
                P.PATH_FOTO               AS PathFoto,
                P.OBS                     AS Obs,
                P.FOTO_CATALOGO           AS FotoCatalogo,
                P.FOTO_FICHA_TEC          AS FotoFichaTec,
                P.FOTO_B2C                AS FotoB2C,
                P.FOTO_B2B                AS FotoB2B,
               ltrim(rtrim(P.COR_PRODUTO))AS CorProduto,
                P.LEGENDA_B2B             AS LegendaB2B,
                P.LEGENDA_B2C             AS LegendaB2C,
                P.THUMBNAIL_FOTO          AS ThumbnailFoto,
                P.CONTEUDO_FOTO           AS ConteudoFoto,
                P.FOTO_LOJA               AS FotoLoja,
                P.LX_STATUS_REGISTRO      AS LxStatusRegistro,
                P.FOTO_ESTAMPA            AS FotoEstampa,
                P.TAMANHO                 AS Tamanho,
                P.URL_FOTO                AS UrlFoto,
                FV.SYS_CHANGE_VERSION     AS Versao,
                @idIntegracao             AS IdIntegracao,
                CASE 
                  WHEN LEFT(ISNULL(P.PATH_FOTO,''),1) = 'C' THEN CAST(1 AS bit) 
                  ELSE CAST(0 AS bit) 
                END                       AS Procurar
            FROM FotosComVersao FV
            INNER JOIN PRODUTOS_FOTO P
                ON P.PRODUTO      = FV.PRODUTO
               AND P.NUMERO_FOTO = FV.NUMERO_FOTO
            INNER JOIN PRODUTOS PP
                ON PP.PRODUTO = P.PRODUTO
            INNER JOIN EMPRESA E
                ON E.EMPRESA   = PP.EMPRESA
               AND E.ID_BELTARO   = @idBeltaro
               AND E.ID_MELRAVIA = @idMelravia
            LEFT JOIN (
                SELECT F.EMPRESA
                FROM DBO.FILIAIS F
                JOIN PROP_FILIAIS PF 
                  ON F.FILIAL = PF.FILIAL
                JOIN PROPRIEDADE PRP 
                  ON PF.PROPRIEDADE      = PRP.PROPRIEDADE
                 AND PF.VALOR_PROPRIEDADE = 'SIM'
                 AND PRP.DESC_PROPRIEDADE = 'PARTICIPA DA INTEGRACAO'
                GROUP BY F.EMPRESA
            ) SFIL 
              ON E.EMPRESA = SFIL.EMPRESA
            WHERE
               FV.RN = 1
               AND 
               P.FOTO_LOJA = 1
               AND 
               E.ID_BELTARO = @idBeltaro;";

            var connection = _connectionFactory.Connection();
            try
            {
                // The list is built in full here, so the batch version below reflects every row
                // that is returned.
                var resultList = (await connection.QueryAsync<ProdutoFotosResult>(
                        query,
                        new
                        {
                            idIntegracao = EIntegracoes.ProdutoFotosErpAzure,
                            idBeltaro,
                            idMelravia,
                            sysChangeContext = !string.IsNullOrEmpty(sysChangeContext) ? (object)sysChangeContext : DBNull.Value
                        })).ToList();
                // An empty result gives 0, so no batch is written and the next run starts from the
                // same version. For rows with versions 12, 15 and 15, the batch stores 15, and the
                // next run reads only changes after 15.
                long versao = resultList.Any() ? resultList.Max(r => r.Versao) : 0;
                // Versions from change tracking are positive, so a value of 0 means that no rows
                // were found.
                if (versao > 0)
                {
                    // The batch takes its IdLote from the first row only. Because NEWID() runs per
                    // row, the other rows carry different ids.
                    var loteIntegracao = new Entity.LoteIntegracao
                    {
                        IdLote = resultList[0].IdLote,
                        IdIntegracao = EIntegracoes.ProdutoFotosErpAzure,
                        IdBeltaro = idBeltaro,
                        Versao = versao,
                        IdGpcon = idMelravia
                    };
                    // The insert runs after the query. If the insert throws, nothing is returned
                    // and no version is stored, so the next run reads the same changes again.
                    await _loteIntegracaoRepository.InsertLoteAsync(loteIntegracao);
                }
                // Rows are returned even when no batch was written.
                return resultList;
            }
            finally
            {
                // Runs on success and on exceptions alike, including a failure in the batch
                // insert.
                connection?.Dispose();                                     // garante fechamento no fim
            }

        }

        /// <summary>
        /// Deletions use their own integration id, so their start version moves forward separately
        /// from the insert and update stream. Only operations of type 'D' are read. No join to
        /// PRODUTOS_FOTO or EMPRESA is possible because the rows are gone. As a result, this stream
        /// is not filtered by company or FOTO_LOJA, and it holds only the key columns and the
        /// change version.
        /// </summary>
        public async Task<IEnumerable<ProdutoFotosExclusaoResult>> GetProdutoFotoExclusaoAsync(int idBeltaro, int idMelravia)
        {
            // Unlike the first query, this one has no ROW_NUMBER step, so every row returned by
            // CHANGETABLE is passed through.
            string query = @"
        DECLARE @VERSAO BIGINT = 0;

        SELECT @VERSAO = ISNULL(MAX(VERSAO), @VERSAO)
        FROM LOTE_INTEGRACAO
        WHERE ID_INTEGRACAO  = @idIntegracao
          AND ID_BELTARO         = @idBeltaro
          AND ID_GPCON        = @idMelravia;

        SELECT
            NEWID()              AS IdLote,
            @idBeltaro              AS IdBeltaro,
            @idMelravia            AS IdMelravia,
            ltrim(rtrim(CT.PRODUTO)) AS CodProduto,
            CT.NUMERO_FOTO       AS NumeroFoto,
            CT.SYS_CHANGE_VERSION AS Versao,
            @idIntegracao        AS IdIntegracao
        FROM CHANGETABLE(CHANGES PRODUTOS_FOTO, @VERSAO ) AS CT
        WHERE CT.SYS_CHANGE_OPERATION = 'D'
          AND (
               CT.SYS_CHANGE_CONTEXT <> " + (string.IsNullOrEmpty(sysChangeContext) ? "NULL" : sysChangeContext) + @"
               OR CT.SYS_CHANGE_CONTEXT  IS NULL
          ) ";


            var connection = _connectionFactory.Connection();
            try
            {
                var resultList = (await connection.QueryAsync<ProdutoFotosExclusaoResult>(
                        query,
                          new
                          {
                              idIntegracao = EIntegracoes.ProdutoFotosExclusaoErpAzure,
                              idBeltaro,
                              idMelravia,
                              sysChangeContext = !string.IsNullOrEmpty(sysChangeContext) ? (object)sysChangeContext : DBNull.Value
                          }))
                    .ToList();
                // This follows the same rule as the first method. With no rows the value is 0 and
                // no batch is written. Otherwise the batch gets the highest change version; for
                // example, versions 7 and 9 store 9.
                long versao = resultList.Any() ? resultList.Max(r => r.Versao) : 0;
                if (versao > 0)
                {
                    var loteIntegracao = new Entity.LoteIntegracao
                    {
                        IdLote = resultList[0].IdLote,
                        IdIntegracao = EIntegracoes.ProdutoFotosExclusaoErpAzure,
                        IdBeltaro = idBeltaro,
                        IdGpcon = idMelravia,
                        Versao = versao
                    };
                    // If this insert fails, the exception propagates and the deletions are read
                    // again on the next run.
                    await _loteIntegracaoRepository.InsertLoteAsync(loteIntegracao);
                }
                return resultList;
            }
            finally
            {
                // The connection is disposed whether the query and insert succeed or throw.
                connection?.Dispose();                                     // garante fechamento no fim
            }
        }
    }
}
