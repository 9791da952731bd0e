/*
 * Loads one kit product, with its component items, for a given company and group. A first query
 * reads the kit's header row from PRODUTO_MONTAGEM_KIT, limited to single-grid products that are
 * sent to retail. If no header is found, an AppException is thrown. Otherwise a second query on
 * the same connection turns the kit's size columns into one row per component and size, and those
 * rows are appended to the header's ProdutoKit list. String properties are then trimmed and the
 * assembled object is returned.
 */
using Dapper;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.ConnectionFactory;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Utils.Funcoes;
using System.Data;

namespace Beltaro.TeltaRen.Infrastructure.Dapper.Repository;

public class KitProdutoRepository : IKitProdutoRepository
{
    /// <summary>
    /// Source of the connection each call opens; the using block disposes that connection when the
    /// call ends.
    /// </summary>
    private IConnectionFactory _connectionFactory;
    /// <summary>
    ///  Injeção de dependência do construtor.
    /// </summary>
    /// <param name="connectionFactory">Injeta a Conexão.</param>
    public KitProdutoRepository(IConnectionFactory connectionFactory)
    {
        _connectionFactory = connectionFactory;
    }

    public async Task<KitProdutoCommand> ObterKitProdutoAsync(string codigoKitProduto, int idBeltaro, int idMelravia)
    {
        using (IDbConnection conexao = _connectionFactory.Connection())
        {
            // Compares the trimmed PRODUTO with the code, so padded values in the table still
            // match; if several rows match, QueryFirstOrDefaultAsync keeps only the first.
            string queryKitPrincipal = $@"
                            SELECT
								E.ID_BELTARO IdBeltaro,
	                            TRIM(PMK.COR_PRODUTO) CorProduto,
	                            TRIM(PMK.PRODUTO) PRODUTO,
	                            PMK.DATA_PARA_TRANSFERENCIA DataParaTransferencia,
	                            PMK.LX_STATUS_REGISTRO LxStatusRegistro
                            FROM PRODUTO_MONTAGEM_KIT PMK (NOLOCK)
                            INNER JOIN PRODUTOS P (NOLOCK) ON PMK.PRODUTO = P.PRODUTO AND P.ENVIA_LOJA_VAREJO = 1 
                            INNER JOIN EMPRESA E (NOLOCK) ON E.EMPRESA = P.EMPRESA
                            WHERE E.ID_BELTARO = @idBeltaro
                            AND E.ID_MELRAVIA = @idMelravia
                            AND P.GRADE = 'UNICO'
                            AND TRIM(PMK.PRODUTO) = @codigoKitProduto";

            // Each kit row holds quantities in columns SA_1 to SA_48. UNPIVOT turns each column
            // into its own row, and stripping 'SA_' from the column name gives the position, so
            // SA_3 = 2 becomes POSICAO 3 with QUANTIDADE 2. Rows whose quantity is 0 or NULL are
            // dropped. consultaGrade pairs every product/colour barcode size with its ORDEM, and
            // joining on position attaches the size name. Its LEFT JOIN can leave POSICAO NULL,
            // and such sizes never pass the inner join.
            string queryItensKitProduto = @$" 
                            WITH consultaTamanhos AS(
								SELECT DISTINCT
								unpvt.PRODUTO KIT,
								unpvt.KIT_PRODUTO PRODUTO,
								unpvt.KIT_COR_PRODUTO COR_PRODUTO,
								CAST(REPLACE(unpvt.ColunaGrade, 'SA_', '') AS INT) AS POSICAO,
								unpvt.QUANTIDADE,
								NULL AS GRADE
							FROM
								(SELECT 
									PMK1.COR_PRODUTO,
									PMK1.KIT_COR_PRODUTO,
									PMK1.KIT_PRODUTO,
									PMK1.PRODUTO,
									PMK1.DATA_PARA_TRANSFERENCIA,
									PMK1.LX_STATUS_REGISTRO,
									PMK1.SA_1,
									PMK1.SA_2,
									PMK1.SA_3,
									PMK1.SA_4,
									PMK1.SA_5,
									PMK1.SA_6,
									PMK1.SA_7,
									PMK1.SA_8,
									PMK1.SA_9,
									PMK1.SA_10,
									PMK1.SA_11,
									PMK1.SA_12,
									PMK1.SA_13,
									PMK1.SA_14,
									PMK1.SA_15,
									PMK1.SA_16,
									PMK1.SA_17,
									PMK1.SA_18,
									PMK1.SA_19,
									PMK1.SA_20,
									PMK1.SA_21,
									PMK1.SA_22,
									PMK1.SA_23,
									PMK1.SA_24,
									PMK1.SA_25,
									PMK1.SA_26,
									PMK1.SA_27,
									PMK1.SA_28,
									PMK1.SA_29,
									PMK1.SA_30,
									PMK1.SA_31,
									PMK1.SA_32,
									PMK1.SA_33,
									PMK1.SA_34,
									PMK1.SA_35,
									PMK1.SA_36,
									PMK1.SA_37,
									PMK1.SA_38,
									PMK1.SA_39,
									PMK1.SA_40,
									PMK1.SA_41,
									PMK1.SA_42,
									PMK1.SA_43,
									PMK1.SA_44,
									PMK1.SA_45,
									PMK1.SA_46,
									PMK1.SA_47,
									PMK1.SA_48
								FROM PRODUTO_MONTAGEM_KIT PMK1
								INNER JOIN PRODUTOS P (NOLOCK) ON P.PRODUTO = PMK1.PRODUTO AND P.ENVIA_LOJA_VAREJO = 1 
								INNER JOIN EMPRESA EM (NOLOCK) ON P.EMPRESA = EM.EMPRESA AND EM.ID_BELTARO = @idBeltaro
								) AS PMK
							UNPIVOT
								(Quantidade FOR ColunaGrade IN (PMK.SA_1, PMK.SA_2, PMK.SA_3, PMK.SA_4, PMK.SA_5, PMK.SA_6, PMK.SA_7, PMK.SA_8, PMK.SA_9, PMK.SA_10,
									PMK.SA_11, PMK.SA_12, PMK.SA_13, PMK.SA_14, PMK.SA_15, PMK.SA_16, PMK.SA_17, PMK.SA_18, PMK.SA_19, PMK.SA_20, PMK.SA_21, PMK.SA_22, 
									PMK.SA_23, PMK.SA_24, PMK.SA_25, PMK.SA_26, PMK.SA_27, PMK.SA_28, PMK.SA_29, PMK.SA_30, PMK.SA_31, PMK.SA_32, PMK.SA_33, PMK.SA_34,
									PMK.SA_35, PMK.SA_36, PMK.SA_37, PMK.SA_38, PMK.SA_39, PMK.SA_40, PMK.SA_41, PMK.SA_42, PMK.SA_43, PMK.SA_44, PMK.SA_45, PMK.SA_46,
									PMK.SA_47, PMK.SA_48)
								) AS unpvt
							WHERE 
								Quantidade > 0
							),
							consultaGrade AS(
							SELECT	DISTINCT
		                        NULL AS KIT,
		                        P.PRODUTO,
		                        C.COR_PRODUTO COR_PRODUTO,
		                        WT.ORDEM AS POSICAO,
								NULL AS QUANTIDADE,
		                        PB.GRADE
		                    FROM PRODUTO_CORES C
		                        JOIN PRODUTOS P (NOLOCK) ON P.PRODUTO = C.PRODUTO AND P.ENVIA_LOJA_VAREJO = 1 
		                        JOIN PRODUTOS_BARRA PB (NOLOCK) ON C.COR_PRODUTO = PB.COR_PRODUTO AND P.PRODUTO = PB.PRODUTO
		                        LEFT JOIN W_PRODUTOS_TAMANHOS_VERTICAL WT ON WT.TAMANHO = PB.GRADE AND WT.GRADE = P.GRADE
								)
	
							SELECT TRIM(CTE1.KIT) AS KIT, TRIM(CTE1.PRODUTO) AS PRODUTO, TRIM(CTE1.COR_PRODUTO) AS CorProduto, CTE1.POSICAO, CTE1.QUANTIDADE, CTE2.GRADE
							  FROM consultaTamanhos CTE1
							  INNER JOIN consultaGrade CTE2 ON CTE2.PRODUTO = CTE1.PRODUTO AND CTE2.COR_PRODUTO = CTE1.COR_PRODUTO AND CTE2.POSICAO = CTE1.POSICAO
							WHERE TRIM(CTE1.KIT) = @codigoKitProduto";

            var kitProdutoResult = await conexao.QueryFirstOrDefaultAsync<KitProdutoCommand>(
                queryKitPrincipal,
                new
                {
                    codigoKitProduto = codigoKitProduto,
                    idBeltaro = idBeltaro,
                    idMelravia = idMelravia
                });

            // A missing header stops the lookup here, so the items query runs only for kits that
            // exist.
            if (kitProdutoResult is null)
            {
                throw new AppException("Informação de Kit não encontrada.");
            }

            var itensKit = await conexao.QueryAsync<ProdutoKit>(
                queryItensKitProduto,
                new
                {
                    codigoKitProduto = codigoKitProduto,
                    idBeltaro = idBeltaro,
                    idMelravia = idMelravia
                });
            if (itensKit is not null)
            {
                // The ??= creates the list on the first item only, so a kit with no matching item
                // rows gets no new list from this loop.
                foreach (var itemKit in itensKit.ToList())
                {
                    (kitProdutoResult.ProdutoKit ??= new()).Add(itemKit);
                }
                // Runs after the items have been added, so the trimming applies to the fully
                // assembled object.
                kitProdutoResult.TrimStringProperties();
            }

            // Leaving the using block closes the connection that both queries shared.
            return kitProdutoResult;
        }

    }
}
