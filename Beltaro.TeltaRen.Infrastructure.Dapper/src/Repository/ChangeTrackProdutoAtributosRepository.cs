/*
 * Reads product-attribute changes from SQL Server change tracking and records each non-empty read
 * as an integration lot. GetChangeTrackProdutoAtributos runs the batch built by Getquery. That
 * batch starts from the highest version already stored in LOTE_INTEGRACAO for the given
 * integration and ids, and unions changed rows from twelve tracked tables into one attribute
 * shape. The rows come back in a LoteAtributoDefinicaoQueryResult with the highest change version
 * seen, and that version goes to the lot repository. Two overlapping calls for the same ids can
 * read the same starting version and return the same changes. GetProdutosTamanhosVertical is a
 * separate lookup of the sizes of one grade.
 */
using Dapper;
using Beltaro.Engine.Infrastructure.Abstraction.ConnectionFactory;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Infrastructure.Dapper.Constants;
using Microsoft.Extensions.Configuration;

namespace Beltaro.TeltaRen.Infrastructure.Dapper.Repository
{
    /// <summary>
    /// Implements IChangeTrackProdutoAtributosRepository with Dapper. Apart from the configured
    /// context it keeps no state between calls: the read position lives in the database, not in
    /// this object.
    /// </summary>
    public class ChangeTrackProdutoAtributosRepository : IChangeTrackProdutoAtributosRepository
    {
        /// <summary>
        /// Asked for a connection at the start of each method, which disposes it on return.
        /// </summary>
        private IConnectionFactory _connectionFactory;
        /// <summary>
        /// Receives one lot for each read that finds changes; only GetChangeTrackProdutoAtributos
        /// uses it.
        /// </summary>
        private ILoteIntegracaoRepository _loteIntegracaoRepository;
        /// <summary>
        /// Read once at construction, then placed into the SQL text of every change query by
        /// Getquery.
        /// </summary>
        private readonly string _sysChangeContext;

        /// <summary>
        /// No argument is checked here. A null factory or lot repository only fails when a method
        /// uses it, but a null configuration fails at once because it is read in this constructor.
        /// </summary>
        public ChangeTrackProdutoAtributosRepository(
            IConnectionFactory connectionFactory,
            ILoteIntegracaoRepository loteIntegracaoRepository,
            IConfiguration configuration)
        {
            _connectionFactory = connectionFactory;
            _loteIntegracaoRepository = loteIntegracaoRepository;
            // A missing setting becomes an empty string, never null. The change-context filter
            // then compares against NULL.
            _sysChangeContext = configuration.GetValue<string>("SYS_CHANGE_CONTEXT") ?? "";
        }

        /// <summary>
        /// Returns attribute changes newer than the last recorded lot for this integration and the
        /// two ids, and records a new lot when there are any. _idMelravia is matched against
        /// ID_GPCON in LOTE_INTEGRACAO and stored as IdGpcon on the lot. A later call moves past
        /// these changes only if the stored lot is what that MAX(VERSAO) lookup finds; otherwise it
        /// returns them again.
        /// </summary>
        public async Task<LoteAtributoDefinicaoQueryResult> GetChangeTrackProdutoAtributos(int _idBeltaro, int _idMelravia)
        {
            // Starts with default values and is returned unchanged when the query yields no rows.
            var response = new LoteAtributoDefinicaoQueryResult();
            // The connection stays open until the method returns, so it is disposed after the lot
            // insert, which is not handed this connection.
            using var connection = _connectionFactory.Connection();

            // The context setting is placed into the SQL text as written, not sent as a parameter.
            // A configured value must therefore be a valid SQL expression comparable with the
            // varbinary SYS_CHANGE_CONTEXT column; an empty setting becomes the literal NULL.
            // Dapper binds idIntegracao, _idBeltaro and _idMelravia by name to @idIntegracao,
            // @_idBeltaro and @_idMelravia, and sends the enum as its underlying integer.
            var ReturnProdutoAtributoList = await connection.QueryAsync<ProdutoAtributosDefinicaoQueryResult>(Getquery(string.IsNullOrEmpty(_sysChangeContext) ? "NULL" : _sysChangeContext), new
            {
                idIntegracao = EIntegracoes.PrdAtributoProdutoByErpAzure,
                _idBeltaro,
                _idMelravia,
                _sysChangeContext = string.IsNullOrEmpty(_sysChangeContext) ? (object)DBNull.Value : _sysChangeContext
            });
            // Materialized once, so Count, Max and the index into the first row all work over the
            // same rows.
            var ReturnProdutoAtributoListList = ReturnProdutoAtributoList.ToList();


            // The Count check keeps Max from running on an empty list. For example, rows with
            // Versao 120, 95 and 130 give 130, and no rows give 0.
            var maxVersao = ReturnProdutoAtributoListList.Count > 0
                ? ReturnProdutoAtributoListList.Max(r => r.Versao)
                : 0;

            // With no rows, maxVersao is 0, no lot is recorded and the default result goes back to
            // the caller.
            if (maxVersao > 0)
            {
                // IdLote comes from the first row only. The query generates a NEWID() value per
                // output row, so the other rows in ProdutosDefinicaoAtributos carry their own
                // values. Versao is the highest change version across all rows, not the first
                // row's.
                var loteIntegracao = new LoteIntegracao
                {
                    IdLote = ReturnProdutoAtributoListList[0].IdLote,
                    IdIntegracao = EIntegracoes.PrdAtributoProdutoByErpAzure,
                    IdBeltaro = _idBeltaro,
                    Versao = maxVersao,
                    IdGpcon = _idMelravia
                };

                // The response copies its values from the lot, so the caller sees the same ids and
                // version that are recorded.
                response.IdIntegracao = loteIntegracao.IdIntegracao;
                response.IdLote = loteIntegracao.IdLote;
                response.Versao = loteIntegracao.Versao;
                response.IdBeltaro = loteIntegracao.IdBeltaro;
                // The lot's IdGpcon becomes IdMelravia on the response; both hold _idMelravia.
                response.IdMelravia = loteIntegracao.IdGpcon;
                // ToList builds a new list holding the same row objects, so the response does not
                // share the list instance used above.
                response.ProdutosDefinicaoAtributos = ReturnProdutoAtributoListList.ToList();

                // Runs only after the response is filled; if it throws, the caller gets the
                // exception instead of the rows. The next call takes its starting @VERSAO from
                // LOTE_INTEGRACAO for this integration and ids. This lot's Versao is what can move
                // that start past the changes just returned.
                await _loteIntegracaoRepository.InsertLoteAsync(loteIntegracao);
            }

            return response;
        }

        public async Task<List<WProdutosTamanhosVerticalQueryResult>> GetProdutosTamanhosVertical(string grade)
        {
            using var connection = _connectionFactory.Connection();

            var ListProdutosTamanhoVertical = await connection.QueryAsync<WProdutosTamanhosVerticalQueryResult>(@" SELECT 
                        GRADE, TAMANHO, ORDEM 
                   FROM 
                        W_PRODUTOS_TAMANHOS_VERTICAL 
                   WHERE 
                        GRADE = @grade AND TAMANHO != '---' AND TAMANHO NOT LIKE '%.%'", new { grade });

            // There is no ORDER BY, so rows come in whatever order the server returns; ORDEM is
            // only returned as a column.
            return ListProdutosTamanhoVertical.ToList();
        }

        #region [QUERY]

        private static string Getquery(string sysChangeContext)
        {
            // UNION drops identical rows across branches. The outer GROUP BY covers every column
            // except the version and folds matching rows into one with MAX(SYS_CHANGE_VERSION) as
            // Versao: two rows that differ only in versions 101 and 107 come out once with Versao
            // 107. Text columns are trimmed. The size branch expands a changed grade into all its
            // W_PRODUTOS_TAMANHOS_VERTICAL rows except '---' and dotted sizes. When the literal
            // NULL is used, '<> NULL' is never true under ANSI_NULLS, so only changes with a NULL
            // context pass.
            return $@"
                 DECLARE @VERSAO BIGINT;
                 SELECT @VERSAO = ISNULL(MAX(VERSAO), 0)
                 FROM 
                    LOTE_INTEGRACAO
                 WHERE 
                    ID_INTEGRACAO = @idIntegracao
                    AND ID_BELTARO = @_idBeltaro
                    AND ID_GPCON = @_idMelravia

                SELECT 
                NEWID() AS IdLote,
                LTRIM(RTRIM(F.Definicao)) AS Definicao,
                LTRIM(RTRIM(F.DefinicaoSuperior)) AS DefinicaoSuperior,
                LTRIM(RTRIM(F.CodAtributo)) AS CodAtributo,
                LTRIM(RTRIM(F.CodAtributoSuperior)) AS CodAtributoSuperior,
                LTRIM(RTRIM(F.DescAtributo)) AS DescAtributo,
                LTRIM(RTRIM(F.DescAtributoSuperior)) AS DescAtributoSuperior,
                LTRIM(RTRIM(F.DescAtributoResumido)) AS DescAtributoResumido,
                F.IndicaAtributoSistema,
                F.IdTipoStatusProduto,
                F.Ordem,
                Grade,
                MAX(F.SYS_CHANGE_VERSION) AS Versao,
                @idIntegracao AS IdIntegracao,
                @_idBeltaro  AS IdBeltaro, 
                @_idMelravia AS IdMelravia 
                FROM(

                	SELECT
                	'PRODUTOS_GRUPO' AS Definicao,
                	null AS DefinicaoSuperior,
                	null AS CodAtributoSuperior,
                	PG.CODIGO_GRUPO AS CodAtributo,
                	PG.GRUPO_PRODUTO AS DescAtributo,
                	null AS DescAtributoSuperior,
                	PG.GRUPO_PRODUTO AS DescAtributoResumido,
                	1 AS IndicaAtributoSistema,
                	null AS IdTipoStatusProduto,
                	null AS Ordem,
                	null AS Grade,
                	SYS_CHANGE_VERSION
                	 
                	FROM
                	CHANGETABLE(CHANGES PRODUTOS_GRUPO, @VERSAO) AS CT
                	INNER JOIN PRODUTOS_GRUPO PG ON PG.GRUPO_PRODUTO = CT.GRUPO_PRODUTO
                	INNER JOIN EMPRESA EMP ON EMP.ID_BELTARO = @_idBeltaro  AND EMP.ID_MELRAVIA = @_idMelravia                                  
                	WHERE
                	SYS_CHANGE_OPERATION <> 'D'
                	AND (SYS_CHANGE_CONTEXT <> {@sysChangeContext} OR SYS_CHANGE_CONTEXT IS NULL)
                	
                	UNION 
                	
                	SELECT
                	'PRODUTOS_SUBGRUPO' AS Definicao,
                	'PRODUTOS_GRUPO' AS DefinicaoSuperior,
                	PG.CODIGO_GRUPO  AS CodAtributoSuperior,
                	PSG.CODIGO_SUBGRUPO AS CodAtributo,
                	PSG.SUBGRUPO_PRODUTO AS DescAtributo,
                	PG.GRUPO_PRODUTO AS DescAtributoSuperior,
                	PSG.SUBGRUPO_PRODUTO AS DescAtributoResumido,
                	1 AS IndicaAtributoSistema,
                	null AS IdTipoStatusProduto,
                	null AS Ordem,
                	null AS Grade,
                	SYS_CHANGE_VERSION
                	 
                	FROM
                	CHANGETABLE(CHANGES PRODUTOS_SUBGRUPO, @VERSAO) AS CT
                	INNER JOIN PRODUTOS_SUBGRUPO PSG ON PSG.SUBGRUPO_PRODUTO = CT.SUBGRUPO_PRODUTO
                	INNER JOIN PRODUTOS_GRUPO PG ON PG.GRUPO_PRODUTO = PSG.GRUPO_PRODUTO
                	INNER JOIN EMPRESA EMP ON EMP.ID_BELTARO = @_idBeltaro  AND EMP.ID_MELRAVIA = @_idMelravia                                    
                	WHERE
                	SYS_CHANGE_OPERATION <> 'D'
                	AND (SYS_CHANGE_CONTEXT <> {@sysChangeContext} OR SYS_CHANGE_CONTEXT IS NULL)
                	
                	UNION 
                	
                	SELECT
                	'PRODUTOS_LINHAS' AS Definicao,
                	null AS DefinicaoSuperior,
                	null AS CodAtributoSuperior,
                	PL.COD_LINHA AS CodAtributo,
                	PL.LINHA AS DescAtributo,
                	null AS DescAtributoSuperior,
                	PL.LINHA AS DescAtributoResumido,
                	1 AS IndicaAtributoSistema,
                	null AS IdTipoStatusProduto,
                	null AS Ordem,
                	null AS Grade,
                	SYS_CHANGE_VERSION
                	 
                	FROM
                	CHANGETABLE(CHANGES PRODUTOS_LINHAS, @VERSAO) AS CT
                	INNER JOIN PRODUTOS_LINHAS PL ON PL.LINHA = CT.LINHA
                	INNER JOIN EMPRESA EMP ON EMP.ID_BELTARO = @_idBeltaro  AND EMP.ID_MELRAVIA = @_idMelravia                                   
                	WHERE
                	SYS_CHANGE_OPERATION <> 'D'
                	AND (SYS_CHANGE_CONTEXT <> {@sysChangeContext} OR SYS_CHANGE_CONTEXT IS NULL)	
                	
                	UNION 
                	
                	SELECT
                	'PRODUTOS_GRIFFES' AS Definicao,
                	null AS DefinicaoSuperior,
                	null AS CodAtributoSuperior,
                	PGG.COD_GRIFFE AS CodAtributo,
                	PGG.GRIFFE AS DescAtributo,
                	null AS DescAtributoSuperior,
                	PGG.GRIFFE  AS DescAtributoResumido,
                	1 AS IndicaAtributoSistema,
                	null AS IdTipoStatusProduto,
                	null AS Ordem,
                	null AS Grade,
                	SYS_CHANGE_VERSION
                	 
                	FROM
                	CHANGETABLE(CHANGES PRODUTOS_GRIFFES, @VERSAO) AS CT
                	INNER JOIN PRODUTOS_GRIFFES PGG ON PGG.GRIFFE = CT.GRIFFE
                	INNER JOIN EMPRESA EMP ON EMP.ID_BELTARO = @_idBeltaro  AND EMP.ID_MELRAVIA = @_idMelravia                                 
                	WHERE
                	SYS_CHANGE_OPERATION <> 'D'
                	AND (SYS_CHANGE_CONTEXT <> {@sysChangeContext} OR SYS_CHANGE_CONTEXT IS NULL)
                	
                	UNION 
                	
                	SELECT
                	'PRODUTOS_CATEGORIA' AS Definicao,
                	null AS DefinicaoSuperior,
                	null AS CodAtributoSuperior,
                	PC.COD_CATEGORIA  AS CodAtributo,
                	PC.CATEGORIA_PRODUTO AS DescAtributo,
                	null AS DescAtributoSuperior,
                	PC.CATEGORIA_PRODUTO   AS DescAtributoResumido,
                	1 AS IndicaAtributoSistema,
                	null AS IdTipoStatusProduto,
                	null AS Ordem,
                	null AS Grade,
                	SYS_CHANGE_VERSION
                	 
                	FROM
                	CHANGETABLE(CHANGES PRODUTOS_CATEGORIA, @VERSAO) AS CT
                	INNER JOIN PRODUTOS_CATEGORIA PC ON PC.COD_CATEGORIA = CT.COD_CATEGORIA
                	INNER JOIN EMPRESA EMP ON EMP.ID_BELTARO = @_idBeltaro  AND EMP.ID_MELRAVIA = @_idMelravia                                   
                	WHERE
                	SYS_CHANGE_OPERATION <> 'D'
                	AND (SYS_CHANGE_CONTEXT <> {@sysChangeContext} OR SYS_CHANGE_CONTEXT IS NULL)
                	
                	UNION 
                	
                	SELECT
                	'PRODUTOS_SUBCATEGORIA' AS Definicao,
                	'PRODUTOS_CATEGORIA' AS DefinicaoSuperior,
                	PC.COD_CATEGORIA AS CodAtributoSuperior,
                	PS.COD_SUBCATEGORIA  AS CodAtributo,
                	PS.SUBCATEGORIA_PRODUTO AS DescAtributo,
                	PC.CATEGORIA_PRODUTO AS DescAtributoSuperior,
                	PS.SUBCATEGORIA_PRODUTO   AS DescAtributoResumido,
                	1 AS IndicaAtributoSistema,
                	null AS IdTipoStatusProduto,
                	null AS Ordem,
                	null AS Grade,
                	SYS_CHANGE_VERSION
                	 
                	FROM
                	CHANGETABLE(CHANGES PRODUTOS_SUBCATEGORIA, @VERSAO) AS CT
                	INNER JOIN PRODUTOS_SUBCATEGORIA PS ON PS.COD_SUBCATEGORIA = CT.COD_SUBCATEGORIA
                	INNER JOIN PRODUTOS_CATEGORIA PC ON PS.COD_CATEGORIA  = PC.COD_CATEGORIA
                	INNER JOIN EMPRESA EMP ON EMP.ID_BELTARO = @_idBeltaro  AND EMP.ID_MELRAVIA = @_idMelravia                                    
                	WHERE
                	SYS_CHANGE_OPERATION <> 'D'
                	AND (SYS_CHANGE_CONTEXT <> {@sysChangeContext} OR SYS_CHANGE_CONTEXT IS NULL)
                	
                	UNION 
                	
                	SELECT
                	'PRODUTOS_TIPOS' AS Definicao,
                	null AS DefinicaoSuperior,
                	null AS CodAtributoSuperior,
                	PT.COD_TIPO_PRODUTO  AS CodAtributo,
                	PT.TIPO_PRODUTO AS DescAtributo,
                	null AS DescAtributoSuperior,
                	PT.TIPO_PRODUTO  AS DescAtributoResumido,
                	1 AS IndicaAtributoSistema,
                	null AS IdTipoStatusProduto,
                	null AS Ordem,
                	null AS Grade,
                	SYS_CHANGE_VERSION
                	 
                	FROM
                	CHANGETABLE(CHANGES PRODUTOS_TIPOS, @VERSAO) AS CT
                	INNER JOIN PRODUTOS_TIPOS PT ON PT.TIPO_PRODUTO = CT.TIPO_PRODUTO
                	INNER JOIN EMPRESA EMP ON EMP.ID_BELTARO = @_idBeltaro  AND EMP.ID_MELRAVIA = @_idMelravia                                   
                	WHERE
                	SYS_CHANGE_OPERATION <> 'D'
                	AND (SYS_CHANGE_CONTEXT <> {@sysChangeContext} OR SYS_CHANGE_CONTEXT IS NULL)
                	
                	UNION 
                	
                	SELECT
                	'COLECOES' AS Definicao,
                	null AS DefinicaoSuperior,
                	null AS CodAtributoSuperior,
                	CL.COLECAO  AS CodAtributo,
                	CL.DESC_COLECAO AS DescAtributo,
                	null AS DescAtributoSuperior,
                	CL.DESC_COLECAO AS DescAtributoResumido,
                	1 AS IndicaAtributoSistema,
                	null AS IdTipoStatusProduto,
                	null AS Ordem,
                	null AS Grade,
                	SYS_CHANGE_VERSION
                	 
                	FROM
                	CHANGETABLE(CHANGES COLECOES, @VERSAO) AS CT
                	INNER JOIN COLECOES CL ON CL.COLECAO = CT.COLECAO
                	INNER JOIN EMPRESA EMP ON EMP.ID_BELTARO = @_idBeltaro  AND EMP.ID_MELRAVIA = @_idMelravia                                   
                	WHERE
                	SYS_CHANGE_OPERATION <> 'D'
                	AND (SYS_CHANGE_CONTEXT <> {@sysChangeContext} OR SYS_CHANGE_CONTEXT IS NULL)
                	
                	UNION 
                	
                	SELECT
                	'LOJAS_REDE' AS Definicao,
                	null AS DefinicaoSuperior,
                	null AS CodAtributoSuperior,
                	LR.REDE_LOJAS AS CodAtributo,
                	LR.DESC_REDE_LOJAS AS DescAtributo,
                	null AS DescAtributoSuperior,
                	LR.DESC_REDE_LOJAS AS DescAtributoResumido,
                	1 AS IndicaAtributoSistema,
                	null AS IdTipoStatusProduto,
                	null AS Ordem,
                	null AS Grade,
                	SYS_CHANGE_VERSION
                	 
                	FROM
                	CHANGETABLE(CHANGES LOJAS_REDE, @VERSAO) AS CT
                	INNER JOIN LOJAS_REDE LR ON LR.REDE_LOJAS = CT.REDE_LOJAS
                	INNER JOIN EMPRESA EMP ON EMP.ID_BELTARO = @_idBeltaro  AND EMP.ID_MELRAVIA = @_idMelravia                                    
                	WHERE
                	SYS_CHANGE_OPERATION <> 'D'
                	AND (SYS_CHANGE_CONTEXT <> {@sysChangeContext} OR SYS_CHANGE_CONTEXT IS NULL)
                	
                	UNION
                	
                	SELECT
                	'PRODUTOS_STATUS' AS Definicao,
                	null AS DefinicaoSuperior,
                	null AS CodAtributoSuperior,
                	PRDS.STATUS_PRODUTO AS CodAtributo,
                	PRDS.DESC_STATUS_PRODUTO AS DescAtributo,
                	null AS DescAtributoSuperior,
                	PRDS.DESC_STATUS_PRODUTO AS DescAtributoResumido,
                	1 AS IndicaAtributoSistema,
                	PRDS.TIPO_STATUS_PRODUTO AS IdTipoStatusProduto,
                	null AS Ordem,
                	null AS Grade,
                	SYS_CHANGE_VERSION
                	 
                	FROM
                	CHANGETABLE(CHANGES PRODUTOS_STATUS, @VERSAO) AS CT
                	INNER JOIN PRODUTOS_STATUS PRDS ON PRDS.STATUS_PRODUTO = CT.STATUS_PRODUTO 
                	INNER JOIN EMPRESA EMP ON EMP.ID_BELTARO = @_idBeltaro  AND EMP.ID_MELRAVIA = @_idMelravia                    
                	WHERE
                	SYS_CHANGE_OPERATION <> 'D'
                	AND (SYS_CHANGE_CONTEXT <> {@sysChangeContext} OR SYS_CHANGE_CONTEXT IS NULL)
                	
                	UNION 
                	
                	SELECT
                	'UNIDADES' AS Definicao,
                	null AS DefinicaoSuperior,
                	null AS CodAtributoSuperior,
                	UN.UNIDADE AS CodAtributo,
                	UN.DESC_UNIDADE AS DescAtributo,
                	null AS DescAtributoSuperior,
                	UN.DESC_UNIDADE AS DescAtributoResumido,
                	1 AS IndicaAtributoSistema,
                	null AS IdTipoStatusProduto,
                	null AS Ordem,
                	null AS Grade,
                	SYS_CHANGE_VERSION
                	 
                	FROM
                	CHANGETABLE(CHANGES UNIDADES, @VERSAO) AS CT
                	INNER JOIN UNIDADES UN ON UN.UNIDADE = CT.UNIDADE
                	INNER JOIN EMPRESA EMP ON EMP.ID_BELTARO = @_idBeltaro  AND EMP.ID_MELRAVIA = @_idMelravia                   
                	WHERE
                	SYS_CHANGE_OPERATION <> 'D'
                	AND (SYS_CHANGE_CONTEXT <> {@sysChangeContext} OR SYS_CHANGE_CONTEXT IS NULL)
                		
                	UNION 
                	
                	SELECT
                	'PRODUTOS_TAMANHOS' AS Definicao,
                	null AS DefinicaoSuperior,
                	null AS CodAtributoSuperior,
                	WT.TAMANHO AS CodAtributo,
                	WT.TAMANHO AS DescAtributo,
                	null AS DescAtributoSuperior,
                	WT.TAMANHO AS DescAtributoResumido,
                	1 AS IndicaAtributoSistema,
                	null AS IdTipoStatusProduto,
                	WT.ORDEM AS Ordem,
                	WT.GRADE AS Grade,
                	SYS_CHANGE_VERSION
                	 
                	FROM
                	CHANGETABLE(CHANGES PRODUTOS_TAMANHOS, @VERSAO) AS CT
                	INNER JOIN W_PRODUTOS_TAMANHOS_VERTICAL WT ON WT.GRADE = CT.GRADE
                	INNER JOIN EMPRESA EMP ON EMP.ID_BELTARO = @_idBeltaro  AND EMP.ID_MELRAVIA = @_idMelravia                
                	WHERE
                	SYS_CHANGE_OPERATION <> 'D'
                	AND (SYS_CHANGE_CONTEXT <> {@sysChangeContext} OR SYS_CHANGE_CONTEXT IS NULL)
                	AND WT.TAMANHO != '---' AND WT.TAMANHO NOT LIKE '%.%'
                )AS  F GROUP BY  F.Definicao,F.DefinicaoSuperior,F.CodAtributo,F.DescAtributo,F.DescAtributoSuperior,F.DescAtributoResumido,F.IndicaAtributoSistema,
                 F.IdTipoStatusProduto,F.Ordem,F.Grade,F.CodAtributoSuperior";
        }

        #endregion [QUERY]
    }
}
