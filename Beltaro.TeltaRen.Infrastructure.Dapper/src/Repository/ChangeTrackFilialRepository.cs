/*
 * Finds branches whose own row, retail-store row or store-terminal row has changed under SQL
 * Server change tracking since the version last recorded in LOTE_INTEGRACAO for this integration
 * and pair of ids. It then records the newest version it saw as a new batch, so the next call
 * starts after that version. Deletions and changes that carry the configured context are left out.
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
    public class ChangeTrackFilialRepository(
        IConfiguration configuration,
        IConnectionFactory connectionFactory,
        ILoteIntegracaoRepository loteIntegracaoRepository) : IChangeTrackFilialRepository
    {
        private IConnectionFactory _connectionFactory = connectionFactory;
        private ILoteIntegracaoRepository _loteIntegracaoRepository = loteIntegracaoRepository;

        /// <summary>
        /// When the setting is missing, the text NULL is written into the SQL itself, so the filter
        /// reads X &lt;&gt; NULL OR X IS NULL and only changes with no context pass.
        /// </summary>
        private readonly string sysChangeContext = configuration.GetValue<string>("SYS_CHANGE_CONTEXT") ?? "NULL";

        public async Task<List<FilialChangeTrackQueryResult>> ObterChangeTrackFilial(int idBeltaro, int idMelravia)
        {
            using var connection = _connectionFactory.Connection();

            // With no earlier batch, @VERSAO stays 0 and CHANGETABLE returns every change still
            // retained. UNION drops duplicate (branch, version) pairs across the three tables.
            // GROUP BY then keeps one row per branch with its highest version. NEWID runs once per
            // row, so each branch gets its own IdLote.
            string command = @$"
					DECLARE @VERSAO BIGINT = 0;
					SELECT 
						@VERSAO = ISNULL(MAX(VERSAO), @VERSAO)
					FROM 
						LOTE_INTEGRACAO
					WHERE 
						ID_INTEGRACAO = @idIntegracao
						AND ID_BELTARO = @idBeltaro
						AND ID_GPCON = @idMelravia;

					SELECT 
						NEWID() AS IDLOTE,
					    MAX(F.versao) AS versao,
						F.FILIAL,
						@idIntegracao AS IDINTEGRACAO,
						@idBeltaro AS IDLINX,
						@idMelravia AS IDGPECON
					FROM 
					(
						SELECT 
							F.FILIAL,
							CT.SYS_CHANGE_VERSION AS versao
						FROM 
							CHANGETABLE(CHANGES FILIAIS, @VERSAO) CT
							JOIN FILIAIS F ON F.FILIAL = CT.FILIAL
							JOIN EMPRESA E ON E.EMPRESA = F.EMPRESA
						WHERE 
							E.ID_BELTARO = @idBeltaro
							AND ID_MELRAVIA = @idMelravia
							AND CT.SYS_CHANGE_OPERATION <> 'D'
							AND (CT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL)
					
						UNION 

						SELECT 
							L.FILIAL,
							CT.SYS_CHANGE_VERSION AS versao
						FROM 
							CHANGETABLE(CHANGES LOJAS_VAREJO, @VERSAO) CT
							JOIN LOJAS_VAREJO L ON L.CODIGO_FILIAL = CT.CODIGO_FILIAL
							JOIN FILIAIS F ON F.FILIAL = L.FILIAL
							JOIN EMPRESA E ON E.EMPRESA = F.EMPRESA
						WHERE 
							E.ID_BELTARO = @idBeltaro
							AND ID_MELRAVIA = @idMelravia
							AND CT.SYS_CHANGE_OPERATION <> 'D'
							AND (CT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL)
					

						UNION 

						SELECT 
							F.FILIAL,
						    CT.SYS_CHANGE_VERSION AS versao
						FROM 
							CHANGETABLE(CHANGES LOJA_TERMINAIS, @VERSAO) CT
							JOIN FILIAIS F ON F.COD_FILIAL = CT.CODIGO_FILIAL
							JOIN EMPRESA E ON E.EMPRESA = F.EMPRESA
						WHERE 
							E.ID_BELTARO = @idBeltaro
							AND E.ID_MELRAVIA = @idMelravia
							AND CT.SYS_CHANGE_OPERATION <> 'D'
							AND (CT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL)
					
					) F
					GROUP BY 
						F.FILIAL;";

            var results = (await connection.QueryAsync<FilialChangeTrackQueryResult>(command, new
            {
                idIntegracao = EIntegracoes.FilialByErpAzure,
                idBeltaro,
                idMelravia,
            })).ToList();

            // The batch takes the first row's id. With no rows, this new Guid is never stored,
            // because versaoFinal is then 0.
            Guid lote_integracao = results.FirstOrDefault()?.IdLote ?? Guid.NewGuid();
            // For example, branches at versions 12 and 15 give 15, and the next call asks
            // CHANGETABLE for changes after 15.
            var versaoFinal = results.Count > 0 ? results.Max(r => r.Versao) : 0;

            if (versaoFinal > 0)
            {
                LoteIntegracao loteIntegracao = new LoteIntegracao
                {
                    IdLote = lote_integracao,
                    IdIntegracao = EIntegracoes.FilialByErpAzure,
                    IdBeltaro = idBeltaro,
                    Versao = versaoFinal,
                    IdGpcon = idMelravia
                };

                // After this insert, these branches are not returned again unless they change
                // again.
                await _loteIntegracaoRepository.InsertLoteAsync(loteIntegracao);
            }

            return results;
        }

    }
}
