/*
 * Writes integration batch rows into LOTE_INTEGRACAO and exposes an SQL fragment that finds the
 * highest stored batch version. InsertLoteAsync opens its own connection for each call and inserts
 * one row, mapping the batch's fields to named parameters. The version fragment is built once in
 * the constructor and handed out through QueryVersaoLote for callers to combine with their own
 * statements; the insert here does not use it.
 */
using Dapper;
using Beltaro.Engine.Infrastructure.Abstraction.ConnectionFactory;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using System.Data;

namespace Beltaro.TeltaRen.Infrastructure.Dapper.Repository;

public class LoteIntegracaoRepository : ILoteIntegracaoRepository
{
    private IConnectionFactory _connectionFactory;
    private readonly string _sqlVersaoLote;
    public LoteIntegracaoRepository(IConnectionFactory connectionFactory)
    {
        _connectionFactory = connectionFactory;
        // This fragment only declares and fills @VERSAO with the highest version for the
        // integration, company and group, or 0 when none exists; it returns no rows on its own and
        // is meant to be prefixed to a statement that reads @VERSAO, using the parameters
        // @idIntegracao, @idBeltaro and @idMelravia.
        _sqlVersaoLote = @" DECLARE @VERSAO BIGINT;
                          SELECT		
                             @VERSAO = ISNULL(MAX(VERSAO),0)
	                      FROM	
                             LOTE_INTEGRACAO
	                      WHERE	
                            ID_INTEGRACAO = @idIntegracao
                            AND ID_BELTARO = @idBeltaro
                            AND ID_GPCON = @idMelravia;

                                    ";
    }
    private static string FormatQueryLoteIntegracao()
    {
        return @"
            INSERT INTO LOTE_INTEGRACAO(
                ID_LOTE,
                STATUS,
                DATA_CADASTRO,
                ID_INTEGRACAO,
                TIPO_INTEGRACAO,
                TOTAL_ITENS,
                ITENS_COM_ERRO,
                ID_BELTARO,
                VERSAO,
                ID_GPCON
            )
        VALUES (
            @IdLote,
            @Status,
            @DataCadastro,
            @IdIntegracao,
            @TipoIntegracao,
            @TotalItens,
            @ItensComErro,
            @IdBeltaro,
            @Versao,
            @IdGpcon
            )";
    }

    /// <summary>
    /// Returns the same string on every read, because it is fixed when the repository is
    /// constructed.
    /// </summary>
    public string QueryVersaoLote { get { return _sqlVersaoLote; } }



    public async Task InsertLoteAsync(LoteIntegracao lote)
    {
        string sqlQuery = FormatQueryLoteIntegracao();

        using (IDbConnection conexao = _connectionFactory.Connection())
        {
            // Each anonymous property name equals a placeholder in the INSERT, which is how Dapper
            // binds the values. Exactly one row is written, and the connection is disposed right
            // after.
            await conexao.ExecuteAsync(
                sqlQuery,
                new
                {
                    lote.IdLote,
                    lote.Status,
                    lote.DataCadastro,
                    lote.IdIntegracao,
                    lote.TipoIntegracao,
                    lote.TotalItens,
                    lote.ItensComErro,
                    lote.IdBeltaro,
                    lote.Versao,
                    lote.IdGpcon
                }
            );
        }
    }
}
