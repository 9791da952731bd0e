/*
 * Returns the cash-entry types in LOJA_CAIXA_TIPOS that changed since the version last recorded in
 * LOTE_INTEGRACAO for this integration and pair of ids. Deletions and changes that carry the
 * configured context are skipped. The highest version returned is recorded as a new batch, so the
 * next call starts after it.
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
    public class ChangeTrackLojaCaixaTipoRepository(
        IConfiguration configuration,
        IConnectionFactory connectionFactory,
        ILoteIntegracaoRepository loteIntegracaoRepository) : IChangeTrackLojaCaixaTipoRepository
    {
        private IConnectionFactory _connectionFactory = connectionFactory;
        private ILoteIntegracaoRepository _loteIntegracaoRepository = loteIntegracaoRepository;

        /// <summary>
        /// When the setting is absent, the text NULL goes into the query, which leaves only changes
        /// with no context.
        /// </summary>
        private readonly string sysChangeContext = configuration.GetValue<string>("SYS_CHANGE_CONTEXT") ?? "NULL";

        public async Task<List<LojaCaixaTipoChangeTrackQueryResult>> ObterChangeTrack(int idBeltaro, int idMelravia)
        {
            using var connection = _connectionFactory.Connection();

            // @IDLOTE is set once per run, so every row carries the same batch id, and that id is
            // the one later stored. The EMPRESA join only checks that a company with both ids
            // exists; it does not tie a type to that company. Each matching company repeats the
            // rows, and GROUP BY folds them to one row per type with its highest version.
            string command = @$"
					DECLARE @VERSAO BIGINT = 0;
                    DECLARE @IDLOTE UNIQUEIDENTIFIER = NEWID();
					SELECT 
						@VERSAO = ISNULL(MAX(VERSAO), @VERSAO)
					FROM 
						LOTE_INTEGRACAO
					WHERE 
						ID_INTEGRACAO = @idIntegracao
						AND ID_BELTARO = @idBeltaro
						AND ID_GPCON = @idMelravia;

					SELECT 
						@IDLOTE AS IDLOTE,
					    MAX(F.versao) AS versao,
						F.TIPO_LANCAMENTO_CAIXA as TipoLancamentoCaixa,
						@idIntegracao AS IDINTEGRACAO,
						@idBeltaro AS IDLINX,
						@idMelravia AS IDGPECON
					FROM 
					(
				        SELECT 
							F.TIPO_LANCAMENTO_CAIXA,
							CT.SYS_CHANGE_VERSION AS versao
						FROM 
							CHANGETABLE(CHANGES LOJA_CAIXA_TIPOS , @VERSAO) CT
							JOIN LOJA_CAIXA_TIPOS  F ON F.TIPO_LANCAMENTO_CAIXA = CT.TIPO_LANCAMENTO_CAIXA 
							JOIN EMPRESA E ON E.ID_BELTARO = @idBeltaro  AND E.ID_MELRAVIA = @idMelravia
						WHERE 
							 CT.SYS_CHANGE_OPERATION <> 'D'
							AND (CT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL)
								
					) F
					GROUP BY 
						F.TIPO_LANCAMENTO_CAIXA;";

            var results = (await connection.QueryAsync<LojaCaixaTipoChangeTrackQueryResult>(command, new
            {
                idIntegracao = EIntegracoes.LojaCaixaTipoByErpAzure,
                idBeltaro,
                idMelravia,
            })).ToList();

            Guid lote_integracao = results.FirstOrDefault()?.IdLote ?? Guid.NewGuid();
            // An empty result gives 0, so no batch is written and the next call starts again from
            // the same version.
            var versaoFinal = results.Count > 0 ? results.Max(r => r.Versao) : 0;

            if (versaoFinal > 0)
            {
                LoteIntegracao loteIntegracao = new LoteIntegracao
                {
                    IdLote = lote_integracao,
                    IdIntegracao = EIntegracoes.LojaCaixaTipoByErpAzure,
                    IdBeltaro = idBeltaro,
                    Versao = versaoFinal,
                    IdGpcon = idMelravia
                };

                await _loteIntegracaoRepository.InsertLoteAsync(loteIntegracao);
            }

            return results;
        }
    }
}
