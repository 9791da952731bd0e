using Dapper;
using Beltaro.Engine.Infrastructure.Abstraction.ConnectionFactory;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Infrastructure.Dapper.Constants;
using Microsoft.Extensions.Configuration;
using System.Data;

namespace Beltaro.TeltaRen.Infrastructure.Dapper.Repository
{
    public class ChangeTrackKitProdutoRepository(
        IConnectionFactory connectionFactory,
        ILoteIntegracaoRepository loteIntegracaoRepository,
        IConfiguration configuration
    ) : IChangeTrackKitProdutoRepository
    {
        private IConnectionFactory _connectionFactory = connectionFactory;
        private ILoteIntegracaoRepository _loteIntegracaoRepository = loteIntegracaoRepository;
        private readonly string _sysChangeContext = configuration["SYS_CHANGE_CONTEXT"] ?? "NULL";
        private readonly int _topQuantityQuery = configuration.GetValue<int?>("TopQuantityQuery") ?? 1000;
        /// <summary>
        /// Returns 0 when no batch has been logged for integration 240000 and this company pair, so
        /// the first run reads every retained change.
        /// </summary>
        private readonly string _getVersaoSql = @"
    DECLARE @VERSAO BIGINT = 0;
    SELECT @VERSAO = ISNULL(MAX(VERSAO), @VERSAO)
    FROM LOTE_INTEGRACAO
    WHERE ID_INTEGRACAO = @idIntegracao
    AND ID_BELTARO = @idBeltaro
    AND ID_GPCON = @idMelravia;
    SELECT @VERSAO AS VERSAO";

        public async Task<IEnumerable<KitProdutoChangeTrack>> GetChangeTrackKitProduto(int idBeltaro, int idMelravia)
        {
            // TOP caps the rows returned per call at TopQuantityQuery, which defaults to 1000, taking
            // the lowest versions first and every product tied with the last one. The context text
            // is inserted into the SQL unescaped. Unlike the other change-track queries, this one
            // filters only on ID_BELTARO. Only products flagged
            // ENVIA_LOJA_VAREJO = 1 are included, and product codes are trimmed.
            var _mainSqlCommand = $@"
        SELECT TOP {_topQuantityQuery} WITH TIES NEWID() AS idLote,
            LTRIM(RTRIM(F.PRODUTO)) AS CodKitProduto,
            MAX(F.SYS_CHANGE_VERSION) AS versao,
            @idIntegracao AS idIntegracao,
            @idBeltaro AS idBeltaro,
            @idMelravia AS idMelravia
        FROM (
			SELECT DISTINCT
				PCT.PRODUTO,
				PCT.SYS_CHANGE_VERSION  
			FROM CHANGETABLE(CHANGES PRODUTO_MONTAGEM_KIT, @VERSAO) PCT
			INNER JOIN PRODUTO_MONTAGEM_KIT PMK ON PMK.PRODUTO = PCT.PRODUTO
			INNER JOIN PRODUTOS PROD ON PROD.PRODUTO = PMK.PRODUTO AND PROD.ENVIA_LOJA_VAREJO = 1 
			INNER JOIN EMPRESA EMP ON EMP.EMPRESA = PROD.EMPRESA
			WHERE 
				EMP.ID_BELTARO = @idBeltaro 
				AND PCT.SYS_CHANGE_OPERATION <> 'D' 
				AND (PCT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL)
            ) F
        GROUP BY F.PRODUTO
        ORDER BY versao";
            using var connection = _connectionFactory.Connection();

            // The version is read in its own round trip and passed to the main query as a
            // parameter.
            long versao = await connection.QuerySingleOrDefaultAsync<long>(_getVersaoSql, new
            {
                idIntegracao = EIntegracoes.PrdKitProdutoByErpAzure,
                idBeltaro,
                idMelravia
            });

            var parameters = new
            {
                idIntegracao = EIntegracoes.PrdKitProdutoByErpAzure,
                idBeltaro,
                idMelravia,
                versao = versao
            };

            var resultQuery = await connection.QueryAsync<KitProdutoChangeTrack>(_mainSqlCommand, parameters);

            var resultList = resultQuery.ToList();

            // Each row carries its own NEWID(), so the batch uses the first row's id.
            Guid lote_integracao = resultList.FirstOrDefault()?.IdLote ?? Guid.NewGuid();
            // Only the versions returned are considered; rows left out by TOP all have a higher
            // version, so the next call, which starts after the recorded one, still reads them.
            var versaoFinal = resultList.Count > 0 ? resultList.Max(r => r.Versao) : 0;

            // No batch is logged for an empty result, so the stored version stays where it was.
            if (versaoFinal > 0)
            {
                LoteIntegracao loteIntegracao = new LoteIntegracao
                {
                    IdLote = lote_integracao,
                    IdIntegracao = EIntegracoes.PrdKitProdutoByErpAzure,
                    IdBeltaro = idBeltaro,
                    Versao = versaoFinal,
                    IdGpcon = idMelravia
                };

                await _loteIntegracaoRepository.InsertLoteAsync(loteIntegracao);
            }

            return resultList;
        }
    }
}
