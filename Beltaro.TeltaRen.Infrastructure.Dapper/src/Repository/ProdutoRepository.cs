/*
 * Reads product data for a retail integration from a SQL Server database through Dapper, and
 * tracks which products changed since the last recorded integration batch. GetChangeTrackProdutos
 * and GetProdutoClarityChangeTrack read the highest version already stored in LOTE_INTEGRACAO and
 * compute the min and max change versions after it. When changes exist, they store a new batch row
 * at that max. ChangeTrackProdutoResult and GetProdutoClarityResult take such a version range and
 * list the affected products or barcode rows page by page. ObterProdutoAsync and
 * ObterProdutoMercadologicoAsync load a single product, the first assembling a color, SKU, barcode
 * and supplier-reference tree. Each query method opens its own connection from the factory and
 * disposes it when the method ends.
 */
using Dapper;
using FluentValidation;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.ConnectionFactory;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Infrastructure.Dapper.Constants;
using Beltaro.TeltaRen.Utils.Funcoes;
using Microsoft.Extensions.Configuration;
using System.Text;
using LoteIntegracao = Beltaro.TeltaRen.Entity.LoteIntegracao;

namespace Beltaro.TeltaRen.Infrastructure.Dapper.Repository;

/// <summary>
/// The class holds no state between calls beyond the injected services and the configured change
/// context, and the lote repository is the only place it writes to.
/// </summary>
public class ProdutoRepository(
    IConnectionFactory connectionFactory,
    ILoteIntegracaoRepository loteIntegracaoRepository,
    IConfiguration configuration,
    IValidator<ProdutoQueryResult> validator) : IProdutoRepository
{
    private readonly IConnectionFactory _connectionFactory = connectionFactory;
    /// <summary>
    /// Used only by the two change-tracking methods, to persist the version reached; that version
    /// becomes the starting point of their next call.
    /// </summary>
    private readonly ILoteIntegracaoRepository _loteIntegracaoRepository = loteIntegracaoRepository;
    /// <summary>
    /// Runs only in ObterProdutoAsync, on the product row, before any child data is loaded.
    /// </summary>
    private readonly IValidator<ProdutoQueryResult> _validator = validator;
    /// <summary>
    /// The value is spliced directly into the SQL text of the change-tracking queries, not passed
    /// as a parameter, so it must form a valid SQL expression for comparison with
    /// SYS_CHANGE_CONTEXT. A missing setting falls back to NULL.
    /// </summary>
    private readonly string sysChangeContext = configuration.GetValue<string>("SYS_CHANGE_CONTEXT") ?? "NULL";

    public async Task<ProdutoQueryResult> ObterProdutoAsync(string codigoProduto, int idBeltaro, int idMelravia)
    {
        // The one connection serves all four queries below and is disposed when the method returns
        // or throws. The product query matches only products flagged ENVIA_LOJA_VAREJO = 1. Its
        // company columns come from the EMPRESA row matching both ids, not from the product's own
        // company, so they are NULL when that pair has no company row.
        using var connection = _connectionFactory.Connection();

        // 1. Busca dados básicos do produto
        var produtoQuery = @"
                 SELECT 
                     P.PRODUTO, 
                     P.INATIVO AS Inativo,
                     E.ID_BELTARO AS IdBeltaro,
                     E.ID_MELRAVIA AS IdMelravia,
                     E.ID_MELRAVIA AS IdMelraviaFiltro,
                     P.FABRICANTE,
                     P.REFER_FABRICANTE AS RefMarcaFabricante,
                     P.DATA_CADASTRAMENTO AS DataCadastramento,
                     P.VARIA_PRECO_TAM AS VariaPrecoTam,
                     P.VARIA_PRECO_COR AS VariaPrecoCor,
                     P.PESO,
                     P.OBS,
                     P.INATIVO AS Inativo,
                     P.DATA_PARA_TRANSFERENCIA AS DataParaTransferencia,
                     P.UNIDADE AS UnidadeMedida,
                     U.DESC_UNIDADE AS IntexUnidadeMedida,
                     P.STATUS_PRODUTO AS StatusProduto,
                     P.TIPO_STATUS_PRODUTO AS TipoStatusProduto,
                     P.CLASSIF_FISCAL AS ClassifFiscal,
                     P.GRUPO_PRODUTO AS GrupoProduto, 
                     PG.CODIGO_GRUPO AS CodGrupoProduto,
                     P.SUBGRUPO_PRODUTO AS SubgrupoProduto,
                     SG.CODIGO_SUBGRUPO AS CodSubgrupoProduto,
                     P.COLECAO,
                     COL.DESC_COLECAO AS DescColecao,
                     P.GRADE,
                     P.LINHA,
                     LP.COD_LINHA AS CodLinha,
                     P.GRIFFE,
                     GF.COD_GRIFFE AS CodGriffe,
                     P.SORTIMENTO_COR AS SortimentoCor,
                     P.REDE_LOJAS AS RedeLojas,
                     E.EMPRESA,
                     P.COD_CATEGORIA AS CodCategoria,
                     CAT.CATEGORIA_PRODUTO AS CategoriaProduto,
                     P.COD_SUBCATEGORIA AS CodSubcategoria,
                     SCAT.SUBCATEGORIA_PRODUTO AS SubCategoria,
                     P.DESC_PRODUTO AS DescricaoProduto,
	                 p.DESC_PROD_NF AS DescricaoNf,
                     1 as LxCodigoItemFiscal,
                     1 as CtrlEstoque,
                     PS.DESC_STATUS_PRODUTO AS DescStatusArtigo,
                     P.TRIBUT_ORIGEM as TributOrigem,
                     TLC.CODIGO_CEST AS IntexIdCest,
                     PAR.VALOR_ATUAL AS ValorParametro,
                     PT.COD_TIPO_PRODUTO AS CodTipoProduto,
                     PT.TIPO_PRODUTO AS TipoProduto,
	                 p.MONTAGEM_KIT as IntexIndicadorMercadoria,
                     p.USA_RFID as UsaRfid,
                     ICFOP.ID_FINALIDADE as IdFinalidade
                 FROM DBO.PRODUTOS AS P (NOLOCK)
                 LEFT JOIN CTB_LX_INDICADOR_CFOP ICFOP (NOLOCK) ON P.INDICADOR_CFOP = ICFOP.INDICADOR_CFOP
                 LEFT JOIN PRODUTOS_STATUS PS (NOLOCK) ON PS.STATUS_PRODUTO = P.STATUS_PRODUTO
                 LEFT JOIN UNIDADES U (NOLOCK) ON U.UNIDADE = P.UNIDADE
                 LEFT JOIN CEST_NCM CN (NOLOCK) ON P.ID_CEST_NCM = CN.ID
                 LEFT JOIN TABELA_LX_CEST TLC (NOLOCK) ON CN.ID_CEST = TLC.ID
                 LEFT JOIN PRODUTOS_GRUPO PG (NOLOCK) ON PG.GRUPO_PRODUTO = P.GRUPO_PRODUTO
                 LEFT JOIN PRODUTOS_SUBGRUPO SG (NOLOCK) ON SG.SUBGRUPO_PRODUTO = P.SUBGRUPO_PRODUTO AND SG.GRUPO_PRODUTO = PG.GRUPO_PRODUTO
                 LEFT JOIN PRODUTOS_GRIFFES GF (NOLOCK) ON GF.GRIFFE = P.GRIFFE
                 LEFT JOIN PRODUTOS_LINHAS LP (NOLOCK) ON LP.LINHA = P.LINHA
                 LEFT JOIN PRODUTOS_TIPOS PT (NOLOCK)  ON PT.TIPO_PRODUTO = P.TIPO_PRODUTO
                 LEFT JOIN PARAMETROS PAR (NOLOCK) ON PAR.PARAMETRO = 'GERA_SKU_INTEGRACAO_UX' AND PAR.VALOR_ATUAL IN (1,2,3,4)
                 LEFT JOIN EMPRESA E (NOLOCK) ON E.ID_BELTARO = @idBeltaro AND E.ID_MELRAVIA = @idMelravia
                 LEFT JOIN COLECOES COL (NOLOCK) ON P.COLECAO = COL.COLECAO
                 LEFT JOIN PRODUTOS_CATEGORIA CAT (NOLOCK) ON P.COD_CATEGORIA = CAT.COD_CATEGORIA
                 LEFT JOIN PRODUTOS_SUBCATEGORIA SCAT (NOLOCK) ON P.COD_CATEGORIA = SCAT.COD_CATEGORIA AND P.COD_SUBCATEGORIA = SCAT.COD_SUBCATEGORIA
                 WHERE P.ENVIA_LOJA_VAREJO = 1 AND P.PRODUTO = @codigoProduto";

        // Looks up the store networks tied to the product's REDE_LOJAS value; it can only run
        // after the product row is read, because its single parameter comes from that row.
        var bandeiraRedQuery = @"
                  SELECT LRP.REDE_LOJAS AS RedeLoja, 
                         LR.DESC_REDE_LOJAS AS DescRedeLoja
                  FROM LOJAS_REDE LR
                  JOIN LOJAS_REDE_PRODUTO LRP ON LRP.REDE_LOJAS = LR.REDE_LOJAS
                  WHERE LRP.REDE_LOJAS_PRODUTO = @RedeLojas";

        // 2. Busca SKUs, Barras e Fornecedores (Retorno Flat)
        var skuQuery = @"
              SELECT 
                  RTRIM(C.COR_PRODUTO) AS CodigoCor,
                  RTRIM(C.DESC_COR_PRODUTO) AS DescCor,
                  RTRIM(P.GRADE) AS GRADE,
                  RTRIM(PB.GRADE) AS TamanhoGrade,
                  WT.ORDEM AS Posicao,
                  SKU.ID_SKU IdSku,
                  RTRIM(PB.CODIGO_BARRA) AS CodigoBarras,
                  PB.CODIGO_BARRA_PADRAO AS CodBarraPadrao,
                  PB.INATIVO AS Inativo,
                  RTRIM(PB.TIPO_COD_BAR) AS TipoCodigoBarra,
                  PB.TIPO_COD_GTIN AS TipoCodGtin, 
                  PAR.VALOR_ATUAL AS ValorParametro,
                  RTRIM(BF.FORNECEDOR) AS DescFornecedor,
                  RTRIM(BF.CODIGO_BARRA) AS CodBarraRef,
                  RTRIM(BF.CODIGO_ITEM_FORNECEDOR) AS CodBarraFornecedor,
                  BF.FATOR_CONVERSAO_UNIDADE_TRIBUTARIA AS FatorConversao,
                  RTRIM(BF.UNIDADE) AS UnidadeRef,
                  RTRIM(FR.CGC_CPF) AS CpfCnpjRef
              FROM PRODUTO_CORES C (NOLOCK)
              JOIN PRODUTOS P (NOLOCK) ON P.PRODUTO = C.PRODUTO
              JOIN EMPRESA EM (NOLOCK) ON P.EMPRESA = EM.EMPRESA AND EM.ID_BELTARO = @idBeltaro
              JOIN PRODUTOS_BARRA PB (NOLOCK) ON C.COR_PRODUTO = PB.COR_PRODUTO AND P.PRODUTO = PB.PRODUTO
              LEFT JOIN SKU (NOLOCK) ON PB.PRODUTO = SKU.COD_ORIGEM AND PB.COR_PRODUTO = SKU.COR_ORIGEM AND
                            PB.GRADE = SKU.TAMANHO_ORIGEM
              LEFT JOIN W_PRODUTOS_TAMANHOS_VERTICAL WT ON WT.TAMANHO = PB.GRADE AND WT.GRADE = P.GRADE AND WT.ORDEM = PB.TAMANHO
              LEFT JOIN PARAMETROS PAR (NOLOCK) ON PAR.PARAMETRO = 'GERA_SKU_INTEGRACAO_UX' AND PAR.VALOR_ATUAL IN (1,2,3,4)
              LEFT JOIN PRODUTOS_REF_FORNECEDOR BF ON BF.CODIGO_BARRA = PB.CODIGO_BARRA
	          LEFT JOIN FORNECEDORES FR ON FR.FORNECEDOR = BF.FORNECEDOR
              WHERE C.PRODUTO = @Produto";

        // 3. Busca SKUs Externos
        var skuExternoQuery = @"
            SELECT 
                RTRIM(SEX.COD_SKU_EXTERNO) AS codSkuExterno,
                SEX.COD_PADRAO AS codPadrao, 
                RTRIM(SK.COD_ORIGEM) AS codArtigoOrigem,
                RTRIM(SK.COR_ORIGEM) AS codCorOrigem,
                RTRIM(SK.TAMANHO_ORIGEM) AS TamanhoOrigem
            FROM SKU SK
            JOIN SKU_EXTERNO SEX ON SEX.ID_SKU = SK.ID_SKU
            WHERE SK.COD_ORIGEM = @Produto";

        // 1. Buscar Produto
        var produtoResult = await connection.QueryFirstOrDefaultAsync<ProdutoQueryResult>(
            produtoQuery, new { codigoProduto, idBeltaro, idMelravia }) ?? new ProdutoQueryResult();

        // When no product row matched, the fallback is an empty ProdutoQueryResult, so the
        // validator's rules decide whether a missing product stops the method here.
        // ValidateAndThrowAsync throws a ValidationException on any failure, and then none of the
        // later queries run.
        await _validator.ValidateAndThrowAsync(produtoResult);

        // A NULL RedeLojas matches no rows, because the filter is an equality comparison and NULL
        // never compares equal in SQL.
        var bandeirasredeResults = await connection.QueryAsync<BandeiraRede>(
            bandeiraRedQuery, new { produtoResult.RedeLojas });
        // The spread always produces a list, so BandeiraRedes is empty rather than null when no
        // network matched.
        produtoResult.BandeiraRedes = [.. bandeirasredeResults];

        // 2. Buscar SKUs e montar árvore Cor/Sku/Barra/Ref
        var corDictionary = new Dictionary<string, ProdutoCor>();

        // The SKU query returns flat rows, one per color, barcode and supplier reference. splitOn
        // marks where the columns of the sku, barcode and supplier-ref objects begin, and the
        // lambda folds the four objects into a tree whose state lives in corDictionary. The
        // sequence Dapper returns is discarded; the tree is read from the dictionary afterwards.
        // The query joins EMPRESA on the product's own company and ID_BELTARO, so a product of
        // another company yields no SKU rows.
        await connection.QueryAsync<ProdutoCor, ProdutoSku, ProdutoBarra, ProdutoRefFornecedor, ProdutoCor>(
            skuQuery,
            (cor, sku, barra, refFornecedor) =>
            {
                // Controle de Cor
                if (!corDictionary.TryGetValue(cor.CodigoCor.Trim(), out var corEntry))
                {
                    // The first object seen for a color becomes the tree node, and later rows with
                    // the same trimmed code reuse it, so only the first row's color columns are
                    // kept.
                    corEntry = cor;
                    corEntry.ProdutoSkus = []; // Inicializa lista de Skus
                    // The key is trimmed both when looked up and when stored, so codes that differ
                    // only in surrounding spaces share one node.
                    corDictionary.Add(cor.CodigoCor.Trim(), corEntry);
                }

                // Controle de Sku (dentro da Cor)
                // Verifica se esse Tamanho/SKU já foi adicionado a essa Cor
                var skuEntry = corEntry.ProdutoSkus.FirstOrDefault(s => s.TamanhoGrade == sku.TamanhoGrade);
                // SKUs are matched within the color by TamanhoGrade, using a linear search and
                // exact string comparison; the SQL already RTRIMs the size, so trailing spaces do
                // not split one size in two. Example: rows for color 01 with sizes P, M, P give
                // two SKU nodes, and the P node receives the barcodes of both P rows.
                if (skuEntry == null)
                {
                    skuEntry = sku;
                    // Both child lists are created together with the node, so every SKU reached
                    // below has non-null lists to append to.
                    skuEntry.ProdutoBarras = [];
                    skuEntry.ProdutoRefFornecedor = [];
                    corEntry.ProdutoSkus.Add(skuEntry);
                }

                // Adiciona Barra
                skuEntry.ProdutoBarras.Add(barra);

                // Adiciona Ref Fornecedor (Ignora se não tiver fornecedor)
                if (!string.IsNullOrWhiteSpace(refFornecedor?.CodBarraRef))
                {
                    // refFornecedor is null, or has an empty code, when the LEFT JOIN found no
                    // supplier reference for the barcode, so a SKU without references keeps an
                    // empty list.
                    skuEntry.ProdutoRefFornecedor.Add(refFornecedor);
                }

                return corEntry; // Retornamos a Cor para finalizar o mapeamento
            },
            new { Produto = produtoResult.Produto, IdBeltaro = idBeltaro },
            splitOn: "CodigoCor,TamanhoGrade,CodigoBarras,DescFornecedor");

        // The tree must be attached to produtoResult before VerificaPosicaoCodBar, which reads it
        // only from there.
        produtoResult.ProdutoCores = [.. corDictionary.Values];
        // Validar codigo barras sku
        VerificaPosicaoCodBar(produtoResult);

        // External SKUs are loaded once for the whole product and distributed in memory below,
        // instead of being queried per SKU.
        var skuExternoResults = await connection.QueryAsync<SkuExterno>(
            skuExternoQuery, new { Produto = produtoResult.Produto });

        foreach (var cor in corDictionary.Values)
        {
            // Each SKU scans the full external list, so the work grows with colors times SKUs
            // times external rows.
            foreach (var sku in cor.ProdutoSkus)
            {
                // A SKU receives the externals whose color and size origin equal its color code
                // and TamanhoGrade after both sides are trimmed, and a SKU with no match gets an
                // empty list. Null on both sides compares equal, because null == null is true for
                // strings. Example: an external with CodCorOrigem '01 ' and TamanhoOrigem 'M' goes
                // to the SKU of color '01' and size 'M'.
                sku.SkuExternos = skuExternoResults
                    .Where(se => se.CodCorOrigem?.Trim() == cor.CodigoCor?.Trim() &&
                                 se.TamanhoOrigem?.Trim() == sku.TamanhoGrade?.Trim())
                    .ToList();
            }
        }

        //TrimStringProperties
        produtoResult.TrimStringProperties();

        // Unless the validator or the position check threw, the caller always receives an object,
        // even when the SKU query returned no rows.
        return produtoResult;
    }

    /// <summary>
    /// Rejects the product when any SKU lacks a grade position. Posicao comes from a LEFT JOIN on
    /// the vertical size table, so it is null when the barcode's size and position pair does not
    /// exist there for the product's grade. Because a SKU node keeps the first row's Posicao, that
    /// row decides for the whole size.
    /// </summary>
    private static void VerificaPosicaoCodBar(ProdutoQueryResult produtoQueryResult)
    {
        // Flattens colors into SKUs and keeps those without a position; an empty tree yields no
        // entries, and the check passes.
        List<ProdutoSku> resultados = [.. produtoQueryResult.ProdutoCores
            .SelectMany(i => i.ProdutoSkus)
            .Where(i => !i.Posicao.HasValue)];
        if (resultados.Count != 0)
        {
            var stringResultados = new StringBuilder();
            // The message opens with the product code and gets one more line per barcode of each
            // failing SKU. Example: a SKU of size 'GG' with two barcodes adds two lines, both
            // naming 'GG'.
            stringResultados.AppendLine($"Produto: '{produtoQueryResult.Produto.TrimEnd()}' possui códigos de barra com Tamanho/Posição Grade incorretos: ");
            foreach (var produtoSku in resultados)
            {
                foreach (var item in produtoSku.ProdutoBarras)
                {
                    stringResultados.AppendLine($"Código de Barras: '{item.CodigoBarras.TrimEnd()}' - Tamanho: '{produtoSku.TamanhoGrade.TrimEnd()}'.");
                }
            }

            // The whole list is thrown at once, so the caller sees every bad barcode rather than
            // only the first, and the external SKU query in ObterProdutoAsync never runs.
            throw new AppException(stringResultados.ToString());
        }
    }

    /// <summary>
    /// Computes and records the next version range for the product integration. The first statement
    /// finds the last version saved in LOTE_INTEGRACAO for this integration and pair of ids, or 0
    /// when none exists. The second takes the min and max change versions after it across six
    /// tracked tables. It keeps only inserts and updates on products flagged ENVIA_LOJA_VAREJO = 1
    /// whose company has the given ID_BELTARO, and excludes changes tagged with the configured
    /// context.
    /// </summary>
    public async Task<ProdutoChangeTrackQueryResult> GetChangeTrackProdutos(int idBeltaro, int idMelravia)
    {
        // Each branch of the union is an aggregate without GROUP BY, so it yields exactly one row,
        // with NULLs when its table had no qualifying change. The outer MIN and MAX skip those
        // NULLs, and COALESCE turns an all-empty result into 0. Example: if PRODUTOS gives 120 to
        // 150 and SKU gives 100 to 130, the range is 100 to 150.
        var query = $@"
           DECLARE @VERSAO BIGINT = 0;
           SELECT @VERSAO = ISNULL(MAX(VERSAO), @VERSAO)
           FROM LOTE_INTEGRACAO
           WHERE ID_INTEGRACAO = @idIntegracao
           AND ID_BELTARO = @idBeltaro
           AND ID_GPCON = @idMelravia;

           SELECT 
           NEWID() AS idLote,
           COALESCE(MIN(MinVersao), 0) AS MinVersao,
		   COALESCE(MAX(MaxVersao), 0) AS MaxVersao,
           @idIntegracao AS idIntegracao,
           @idBeltaro AS idBeltaro,
           @idMelravia AS idMelravia
        FROM (

				SELECT DISTINCT
			            MIN(PCT.SYS_CHANGE_VERSION) AS MinVersao,
			            MAX(PCT.SYS_CHANGE_VERSION) AS MaxVersao
				FROM CHANGETABLE(CHANGES PRODUTOS, @VERSAO) PCT
					JOIN PRODUTOS (NOLOCK) PROD ON PROD.PRODUTO = PCT.PRODUTO AND PROD.ENVIA_LOJA_VAREJO = 1 
					JOIN EMPRESA (NOLOCK) EMP ON EMP.EMPRESA = PROD.EMPRESA
					JOIN PRODUTO_CORES (NOLOCK) COR ON PROD.PRODUTO = COR.PRODUTO 
					JOIN PRODUTOS_BARRA (NOLOCK) BARRA ON BARRA.PRODUTO = COR.PRODUTO AND BARRA.COR_PRODUTO = COR.COR_PRODUTO
				WHERE 
					EMP.ID_BELTARO = @idBeltaro  
					AND PCT.SYS_CHANGE_OPERATION <> 'D' 
					AND (PCT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL)

			    UNION

				    SELECT DISTINCT
			            MIN(PCT.SYS_CHANGE_VERSION) AS MinVersao,
			            MAX(PCT.SYS_CHANGE_VERSION) AS MaxVersao
					    FROM CHANGETABLE(CHANGES PRODUTOS_BARRA, @VERSAO) PCT
						    JOIN PRODUTOS_BARRA (NOLOCK) BAR ON BAR.CODIGO_BARRA = PCT.CODIGO_BARRA
						    JOIN PRODUTOS (NOLOCK) PROD ON PROD.PRODUTO = BAR.PRODUTO AND PROD.ENVIA_LOJA_VAREJO = 1 
						    JOIN EMPRESA (NOLOCK) EMP ON EMP.EMPRESA = PROD.EMPRESA
						    JOIN PRODUTO_CORES (NOLOCK) COR ON PROD.PRODUTO = COR.PRODUTO 
					    WHERE 
						    EMP.ID_BELTARO = @idBeltaro  
						    AND PCT.SYS_CHANGE_OPERATION <> 'D' 
						    AND (PCT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL)

			    UNION

				    SELECT DISTINCT
			            MIN(PCT.SYS_CHANGE_VERSION) AS MinVersao,
			            MAX(PCT.SYS_CHANGE_VERSION) AS MaxVersao
					    FROM CHANGETABLE(CHANGES PRODUTO_CORES, @VERSAO) PCT
						    JOIN PRODUTO_CORES (NOLOCK) COR ON COR.PRODUTO = PCT.PRODUTO
						    JOIN PRODUTOS (NOLOCK) PROD ON PROD.PRODUTO = COR.PRODUTO AND PROD.ENVIA_LOJA_VAREJO = 1 
						    JOIN EMPRESA (NOLOCK) EMP ON EMP.EMPRESA = PROD.EMPRESA
					    WHERE 
						    EMP.ID_BELTARO = @idBeltaro  
						    AND PCT.SYS_CHANGE_OPERATION <> 'D' 
						    AND (PCT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL)

			    UNION

				    SELECT DISTINCT
			            MIN(PCT.SYS_CHANGE_VERSION) AS MinVersao,
			            MAX(PCT.SYS_CHANGE_VERSION) AS MaxVersao
					    FROM CHANGETABLE(CHANGES PRODUTOS_REF_FORNECEDOR, @VERSAO) PCT
						    JOIN PRODUTOS_REF_FORNECEDOR (NOLOCK) FORNEC ON FORNEC.FORNECEDOR = PCT.FORNECEDOR AND FORNEC.CODIGO_BARRA = PCT.CODIGO_BARRA
						    JOIN PRODUTOS_BARRA (NOLOCK) BARRA ON BARRA.CODIGO_BARRA = FORNEC.CODIGO_BARRA
						    JOIN PRODUTOS (NOLOCK) PROD ON PROD.PRODUTO = BARRA.PRODUTO AND PROD.ENVIA_LOJA_VAREJO = 1 
						    JOIN EMPRESA (NOLOCK) EMP ON EMP.EMPRESA = PROD.EMPRESA
					    WHERE 
						    EMP.ID_BELTARO = @idBeltaro  
						    AND PCT.SYS_CHANGE_OPERATION <> 'D' 
						    AND (PCT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL)

			    UNION

				    SELECT DISTINCT
			            MIN(PCT.SYS_CHANGE_VERSION) AS MinVersao,
			            MAX(PCT.SYS_CHANGE_VERSION) AS MaxVersao 
					    FROM CHANGETABLE(CHANGES SKU, @VERSAO) PCT
						    JOIN SKU (NOLOCK) SK ON SK.ID_SKU = PCT.ID_SKU
						    JOIN PRODUTOS (NOLOCK) PROD ON PROD.PRODUTO = SK.COD_ORIGEM AND PROD.ENVIA_LOJA_VAREJO = 1 
						    JOIN EMPRESA (NOLOCK) EMP ON EMP.EMPRESA = PROD.EMPRESA
					    WHERE 
						    EMP.ID_BELTARO = @idBeltaro  
						    AND PCT.SYS_CHANGE_OPERATION <> 'D' 
						    AND (PCT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL)

			    UNION

				    SELECT DISTINCT
			            MIN(PCT.SYS_CHANGE_VERSION) AS MinVersao,
			            MAX(PCT.SYS_CHANGE_VERSION) AS MaxVersao
					    FROM CHANGETABLE(CHANGES SKU_EXTERNO, @VERSAO) PCT
						    JOIN SKU_EXTERNO (NOLOCK) EXT ON EXT.ID_SKU_EXTERNO = PCT.ID_SKU_EXTERNO
						    JOIN SKU (NOLOCK) SK ON SK.ID_SKU = EXT.ID_SKU
						    JOIN PRODUTOS (NOLOCK) PROD ON PROD.PRODUTO = SK.COD_ORIGEM AND PROD.ENVIA_LOJA_VAREJO = 1 
						    JOIN EMPRESA (NOLOCK) EMP ON EMP.EMPRESA = PROD.EMPRESA
					    WHERE 
						    EMP.ID_BELTARO = @idBeltaro  
						    AND PCT.SYS_CHANGE_OPERATION <> 'D' 
						    AND (PCT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL)

        ) F";

        // CHANGETABLE(CHANGES ..., @VERSAO) returns rows changed after @VERSAO, so starting from
        // the last stored version skips everything an earlier call already recorded.
        using var connection = _connectionFactory.Connection();
        // The outer aggregate SELECT returns one row even when nothing changed, so QueryFirstAsync
        // always has a row to map. idIntegracao selects whose batch history is read and is echoed
        // back in the result.
        var results = await connection.QueryFirstAsync<ProdutoChangeTrackQueryResult>(query, new { idIntegracao = EIntegracoes.PrdProdutoByErpAzure, idBeltaro, idMelravia });

        // MaxVersao is 0 only when no tracked change passed the filters. In that case no batch is
        // written, Versao is not set by this method, and the next call starts from the same stored
        // version.
        if (results.MaxVersao > 0)
        {
            results.Versao = results.MaxVersao;
            // The stored row carries MaxVersao, which the next call's first statement reads as its
            // starting version. Its IdLote is a fresh Guid, generated independently of the NEWID()
            // value returned in results.IdLote.
            var reg = new LoteIntegracao
            {
                IdLote = Guid.NewGuid(),
                IdIntegracao = EIntegracoes.PrdProdutoByErpAzure,
                IdBeltaro = idBeltaro,
                Versao = results.MaxVersao,
                IdGpcon = idMelravia,
            };

            // The insert happens before the caller processes the range, so a second call made
            // right after this one finds no changes up to MaxVersao.
            await _loteIntegracaoRepository.InsertLoteAsync(reg);
        }
        return results;
    }

    /// <summary>
    /// Returns one page of barcode rows for products changed from request.MinVersao to
    /// request.MaxVersao in PRODUTOS or PRODUTOS_FOTO. It pairs with GetProdutoClarityChangeTrack,
    /// which computes such a range over the same two tables and filters.
    /// </summary>
    public async Task<ProdutoClarityResult> GetProdutoClarityResult(GetProdutoClarityQuery request)
    {
        // The CTE reduces the changes to distinct product codes. The main query expands each
        // product into one row per barcode with TIPO_COD_BAR = 1 joined to its external SKU with
        // COD_PADRAO = 1, so a product without such a SKU yields no rows. IsExcluded is 1 when
        // USA_RFID is 0, and MasterStyle is the first seven characters of the product code.
        // ImageUri prefers a photo for the color and size, then one for the color alone, then the
        // product-level photo.
        var query = $@"

                WITH QUERY_PCT AS (
	                                SELECT DISTINCT PRODUTO
	                                FROM (
		                                SELECT 
                                            PRODUTO
		                                FROM
		                                CHANGETABLE(CHANGES PRODUTOS, @VERSAO) PCT
		                                WHERE
				                                PCT.SYS_CHANGE_OPERATION <> 'D'
                                                AND (PCT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL)
				                                AND PCT.SYS_CHANGE_VERSION BETWEEN @minVersao AND @maxVersao
			                                
                                            UNION ALL

                                		SELECT DISTINCT 
                                                PRODUTO
		                                FROM
		                                    CHANGETABLE(CHANGES PRODUTOS_FOTO, @VERSAO) PCT
		                                WHERE
				                                PCT.SYS_CHANGE_OPERATION <> 'D'
                                                AND (PCT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL)
				                                AND PCT.SYS_CHANGE_VERSION BETWEEN @minVersao AND @maxVersao
		                                ) A
                                    )

            SELECT 
                RTRIM(PROD.DESC_PROD_NF) AS Description,
                CASE PROD.USA_RFID WHEN 0 THEN 1 ELSE 0 END AS IsExcluded,
                RTRIM(BARRA.CODIGO_BARRA) AS Barcode,
                SUBSTRING(PCT.PRODUTO, 1, 7) AS MasterStyle,
                RTRIM(PCT.PRODUTO) AS Style,
                0 AS SharedEncoding,
                RTRIM(SKE.COD_SKU_EXTERNO) AS Sku,
                RTRIM(BARRA.GRADE) AS Size,
                RTRIM(BARRA.TAMANHO) AS SizeCode,
                RTRIM(PG.GRIFFE) AS BrandName,
                RTRIM(PG.COD_GRIFFE) AS Brand,
                RTRIM(PROD.COLECAO) AS SeasonCode,
                RTRIM(BARRA.COR_PRODUTO) AS ColorCode,
                RTRIM(COR.DESC_COR_PRODUTO) AS Color,
                RTRIM(PROD.COD_SUBCATEGORIA) AS CategoryId,
                RTRIM(COALESCE(PF1.URL_FOTO, PF2.URL_FOTO, PF.URL_FOTO)) AS ImageUri
            FROM 
                QUERY_PCT PCT
                JOIN PRODUTOS (NOLOCK)  PROD ON PROD.PRODUTO = PCT.PRODUTO
                JOIN EMPRESA (NOLOCK) EMP ON EMP.EMPRESA = PROD.EMPRESA
                JOIN PRODUTO_CORES (NOLOCK) COR ON PROD.PRODUTO = COR.PRODUTO 
                JOIN PRODUTOS_BARRA (NOLOCK) BARRA ON BARRA.PRODUTO = COR.PRODUTO AND BARRA.COR_PRODUTO = COR.COR_PRODUTO
                JOIN SKU (NOLOCK) SK ON SK.COD_ORIGEM = BARRA.PRODUTO AND SK.COR_ORIGEM = BARRA.COR_PRODUTO AND SK.TAMANHO_ORIGEM = BARRA.GRADE
                JOIN SKU_EXTERNO (NOLOCK) SKE ON SKE.ID_SKU = SK.ID_SKU
                JOIN PRODUTOS_GRIFFES (NOLOCK) PG ON PG.GRIFFE = PROD.GRIFFE 
                LEFT JOIN PRODUTOS_FOTO (NOLOCK) PF ON PF.PRODUTO = PROD.PRODUTO AND PF.COR_PRODUTO IS NULL
                LEFT JOIN PRODUTOS_FOTO (NOLOCK) PF1 ON PF1.PRODUTO = PROD.PRODUTO AND PF1.COR_PRODUTO = BARRA.COR_PRODUTO AND PF1.TAMANHO = BARRA.GRADE
                LEFT JOIN PRODUTOS_FOTO (NOLOCK) PF2 ON PF2.PRODUTO = PROD.PRODUTO AND PF2.COR_PRODUTO = BARRA.COR_PRODUTO AND PF2.TAMANHO IS NULL
            WHERE 
                EMP.ID_BELTARO = @idBeltaro
                AND BARRA.TIPO_COD_BAR = 1
                AND SKE.COD_PADRAO = 1
            ORDER BY 
                PCT.PRODUTO, BARRA.CODIGO_BARRA, SKE.COD_SKU_EXTERNO
            OFFSET @offset ROWS FETCH NEXT @registros ROWS ONLY
    ";

        using var connection = _connectionFactory.Connection();

        // versao is MinVersao - 1 because CHANGETABLE returns changes after the given version, so
        // this way MinVersao itself is included, while BETWEEN caps the rows at MaxVersao. offset
        // skips the earlier pages: Pagina 3 with Registros 50 gives 100, and Pagina 1 gives 0.
        // Paging relies on the ORDER BY on product, barcode and external SKU for a fixed row
        // order.
        var results = await connection.QueryAsync<ProdutoClarityResultItem>(query, new
        {
            idBeltaro = request.IdBeltaro,
            minVersao = request.MinVersao,
            maxVersao = request.MaxVersao,
            versao = request.MinVersao - 1,
            offset = request.Pagina == 1 ? 0 : (request.Pagina - 1) * request.Registros,
            registros = request.Registros
        });

        // Each call returns a new IdLote, and Versao is set to the range's MaxVersao; an empty
        // page yields an empty Items list, not null.
        return new ProdutoClarityResult
        {
            IdMelravia = request.IdMelravia,
            IdBeltaro = request.IdBeltaro,
            IdLote = Guid.NewGuid(),
            Versao = request.MaxVersao,
            IdIntegracao = EIntegracoes.ProdutoClarityByErpAzure,
            Items = [.. results]
        };
    }

    /// <summary>
    /// Uses the same two-step scheme as GetChangeTrackProdutos, but for the other integration id
    /// and only the PRODUTOS and PRODUTOS_FOTO change tables. Each branch applies the same joins
    /// and barcode and SKU filters as GetProdutoClarityResult, so a change to a product without
    /// qualifying barcode rows does not widen the range.
    /// </summary>
    public async Task<ProdutoClarityChangeTrackResult> GetProdutoClarityChangeTrack(int idBeltaro, int idMelravia)
    {
        // UNION ALL keeps both single-row aggregates, and the outer MIN and MAX ignore a branch
        // whose values are NULL. Example: no photo changes plus product changes from 200 to 210
        // give 200 to 210, and 0 to 0 results when neither table had a qualifying change.
        var query = $@"
        DECLARE @VERSAO BIGINT = 0;

        SELECT @VERSAO = ISNULL(MAX(VERSAO), @VERSAO)
        FROM LOTE_INTEGRACAO
        WHERE ID_INTEGRACAO = @idIntegracao
          AND ID_BELTARO = @idBeltaro
          AND ID_GPCON = @idMelravia;
       
            SELECT 
                NEWID() as IdLote,
                COALESCE(MIN(MinVersao), 0) AS MinVersao,
				COALESCE(MAX(MaxVersao), 0) AS MaxVersao,
                @idIntegracao AS idIntegracao,
                @idBeltaro AS idBeltaro,
                @idMelravia AS idMelravia
            FROM
                (
                    SELECT 
			            MIN(PCT.SYS_CHANGE_VERSION) AS MinVersao,
			            MAX(PCT.SYS_CHANGE_VERSION) AS MaxVersao
                    FROM 
                        CHANGETABLE(CHANGES PRODUTOS, @VERSAO) PCT
                        JOIN PRODUTOS (NOLOCK) PROD ON PROD.PRODUTO = PCT.PRODUTO
                        JOIN EMPRESA (NOLOCK) EMP ON EMP.EMPRESA = PROD.EMPRESA
                        JOIN PRODUTO_CORES (NOLOCK) COR ON PROD.PRODUTO = COR.PRODUTO 
                        JOIN PRODUTOS_BARRA (NOLOCK) BARRA ON BARRA.PRODUTO = COR.PRODUTO AND BARRA.COR_PRODUTO = COR.COR_PRODUTO
                        JOIN SKU (NOLOCK) SK ON SK.COD_ORIGEM = BARRA.PRODUTO AND SK.COR_ORIGEM = BARRA.COR_PRODUTO AND SK.TAMANHO_ORIGEM = BARRA.GRADE
                        JOIN SKU_EXTERNO (NOLOCK) SKE ON SKE.ID_SKU = SK.ID_SKU
                    WHERE 
                        EMP.ID_BELTARO = @idBeltaro
                        AND PCT.SYS_CHANGE_OPERATION <> 'D'
                        AND (PCT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL)
                        AND BARRA.TIPO_COD_BAR = 1
                        AND SKE.COD_PADRAO = 1

                    UNION ALL
			 
        		    SELECT 
			            MIN(PCT.SYS_CHANGE_VERSION) AS MinVersao,
			            MAX(PCT.SYS_CHANGE_VERSION) AS MaxVersao
					    FROM 
						    CHANGETABLE(CHANGES PRODUTOS_FOTO, @VERSAO) PCT
						    JOIN PRODUTOS (NOLOCK) PROD ON PROD.PRODUTO = PCT.PRODUTO
						    JOIN EMPRESA (NOLOCK) EMP ON EMP.EMPRESA = PROD.EMPRESA
						    JOIN PRODUTO_CORES (NOLOCK) COR ON PROD.PRODUTO = COR.PRODUTO 
						    JOIN PRODUTOS_BARRA (NOLOCK) BARRA ON BARRA.PRODUTO = COR.PRODUTO AND BARRA.COR_PRODUTO = COR.COR_PRODUTO
						    JOIN SKU (NOLOCK) SK ON SK.COD_ORIGEM = BARRA.PRODUTO AND SK.COR_ORIGEM = BARRA.COR_PRODUTO AND SK.TAMANHO_ORIGEM = BARRA.GRADE
						    JOIN SKU_EXTERNO (NOLOCK) SKE ON SKE.ID_SKU = SK.ID_SKU
	                WHERE 
    		            EMP.ID_BELTARO = @idBeltaro
			            AND PCT.SYS_CHANGE_OPERATION <> 'D'
				        AND (PCT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL)
					    AND BARRA.TIPO_COD_BAR = 1
					    AND SKE.COD_PADRAO = 1
                ) A
    ";

        using var connection = _connectionFactory.Connection();

        // The aggregate SELECT yields one row even when nothing changed, so QueryFirstAsync always
        // maps a result.
        var result = await connection.QueryFirstAsync<ProdutoClarityChangeTrackResult>(query, new
        {
            idIntegracao = EIntegracoes.ProdutoClarityByErpAzure,
            idBeltaro,
            idMelravia
        });

        // A batch row with the new MaxVersao is written only when there were changes; otherwise
        // the next call reads the same starting version again.
        if (result.MaxVersao > 0)
        {
            result.Versao = result.MaxVersao;
            var Reg = new LoteIntegracao
            {
                IdLote = Guid.NewGuid(),
                IdIntegracao = EIntegracoes.ProdutoClarityByErpAzure,
                IdBeltaro = idBeltaro,
                Versao = result.MaxVersao,
                IdGpcon = idMelravia
            };

            // The batch is stored under ProdutoClarityByErpAzure, so its version history is kept
            // apart from the product integration's.
            await _loteIntegracaoRepository.InsertLoteAsync(Reg);
        }

        return result;
    }

    /// <summary>
    /// Loads the group, subgroup, collection, line, brand, category and type fields of one product.
    /// Unlike ObterProdutoAsync, it does not require ENVIA_LOJA_VAREJO = 1, runs no validator, and
    /// returns an empty object instead of throwing when the product is missing.
    /// </summary>
    public async Task<ProdutoMercadologicoQueryResult> ObterProdutoMercadologicoAsync(string codigoProduto, int idBeltaro, int idMelravia)
    {
        using var connection = _connectionFactory.Connection();

        // The company columns come from the EMPRESA row matching both ids, not from the product's
        // own company, so they are NULL when that pair has no row. The LEFT JOINs keep the product
        // row even when a lookup table has no match.
        var produtoQuery = @"
                 SELECT 
                     P.PRODUTO, 
                     E.ID_BELTARO AS IdBeltaro,
                     E.ID_MELRAVIA AS IdMelravia,
                     E.ID_MELRAVIA AS IdMelraviaFiltro,               
                     P.GRUPO_PRODUTO AS GrupoProduto, 
                     PG.CODIGO_GRUPO AS CodGrupoProduto,
                     P.SUBGRUPO_PRODUTO AS SubgrupoProduto,
                     SG.CODIGO_SUBGRUPO AS CodSubgrupoProduto,
                     P.COLECAO,
                     CL.DESC_COLECAO AS DescColecao,
                     P.LINHA,
                     LP.COD_LINHA AS CodLinha,
                     P.GRIFFE,
                     GF.COD_GRIFFE AS CodGriffe,          
                     P.COD_CATEGORIA AS CodCategoria,
                     CG.CATEGORIA_PRODUTO AS CategoriaProduto,
                     P.COD_SUBCATEGORIA AS CodSubcategoria,
                     PSC.SUBCATEGORIA_PRODUTO AS SubCategoria,
                     PT.COD_TIPO_PRODUTO AS CodTipoProduto,
	                 PT.TIPO_PRODUTO as TipoProduto
                 FROM DBO.PRODUTOS AS P (NOLOCK)
                 LEFT JOIN PRODUTOS_GRUPO PG (NOLOCK) ON PG.GRUPO_PRODUTO = P.GRUPO_PRODUTO
                 LEFT JOIN PRODUTOS_SUBGRUPO SG (NOLOCK) ON SG.SUBGRUPO_PRODUTO = P.SUBGRUPO_PRODUTO AND SG.GRUPO_PRODUTO = PG.GRUPO_PRODUTO
                 LEFT JOIN PRODUTOS_GRIFFES GF (NOLOCK) ON GF.GRIFFE = P.GRIFFE
                 LEFT JOIN PRODUTOS_LINHAS LP (NOLOCK) ON LP.LINHA = P.LINHA
                 LEFT JOIN  PRODUTOS_TIPOS PT (NOLOCK)  ON PT.TIPO_PRODUTO = P.TIPO_PRODUTO
		         LEFT JOIN COLECOES CL (NOLOCK)  ON CL.COLECAO = P.COLECAO
		         LEFT JOIN PRODUTOS_CATEGORIA (NOLOCK) CG  ON CG.COD_CATEGORIA = P.COD_CATEGORIA
                 LEFT JOIN PRODUTOS_SUBCATEGORIA(NOLOCK) PSC ON PSC.COD_CATEGORIA = P.COD_CATEGORIA AND PSC.COD_SUBCATEGORIA = P.COD_SUBCATEGORIA
                 LEFT JOIN EMPRESA E (NOLOCK) ON E.ID_BELTARO = @idBeltaro AND E.ID_MELRAVIA = @idMelravia
                 WHERE P.PRODUTO = @codigoProduto";

        var queryResult = await connection.QueryFirstOrDefaultAsync<ProdutoMercadologicoQueryResult>(
            produtoQuery, new { codigoProduto, idBeltaro, idMelravia });

        if (queryResult == null)
        {
            // A missing product returns a new empty result rather than null, so callers can read
            // its properties without a null check.
            return new ProdutoMercadologicoQueryResult();
        }

        // Only a found row is trimmed; the empty fallback is returned exactly as constructed.
        queryResult.TrimStringProperties();

        return queryResult;
    }

    /// <summary>
    /// Returns one page of product codes for the given company pair that changed between
    /// query.MinVersao and query.MaxVersao in any of the six tables that GetChangeTrackProdutos
    /// tracks. Each code becomes a ProdutoResult stamped with the batch version and the product
    /// integration id.
    /// </summary>
    public async Task<List<ProdutoResult>> ChangeTrackProdutoResult(GetProdutoQuery query)
    {
        // The CTE collects product codes from every change table, and the outer DISTINCT removes
        // repeats. The company filter is applied once, in the final join on EMPRESA with both ids,
        // rather than inside the branches, and none of these branches filters on
        // ENVIA_LOJA_VAREJO.
        var consulta = $@"

        WITH QUERY_PCT AS (
	                        SELECT DISTINCT PRODUTO
	                        FROM (
		                        SELECT 
                                        PCT.PRODUTO
		                        FROM
		                        CHANGETABLE(CHANGES PRODUTOS, @VERSAO) PCT
										JOIN PRODUTOS  (NOLOCK) PROD ON PROD.PRODUTO = PCT.PRODUTO
										JOIN EMPRESA (NOLOCK) EMP ON EMP.EMPRESA = PROD.EMPRESA
										JOIN PRODUTO_CORES (NOLOCK) COR ON PROD.PRODUTO = COR.PRODUTO 
										JOIN PRODUTOS_BARRA (NOLOCK) BARRA ON BARRA.PRODUTO = COR.PRODUTO AND BARRA.COR_PRODUTO = COR.COR_PRODUTO
									WHERE
			                        PCT.SYS_CHANGE_OPERATION <> 'D'
                                        AND (PCT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL)
			                        AND PCT.SYS_CHANGE_VERSION BETWEEN @minVersao AND @maxVersao
			                                
                                    UNION ALL

                                	SELECT DISTINCT 
                                        PROD.PRODUTO
		                        FROM
		                            CHANGETABLE(CHANGES PRODUTOS_BARRA, @VERSAO) PCT
										JOIN PRODUTOS_BARRA (NOLOCK) BAR ON BAR.CODIGO_BARRA = PCT.CODIGO_BARRA
										JOIN PRODUTOS (NOLOCK) PROD ON PROD.PRODUTO = BAR.PRODUTO
		                        WHERE
				                        PCT.SYS_CHANGE_OPERATION <> 'D'
                                        AND (PCT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL)
				                        AND PCT.SYS_CHANGE_VERSION BETWEEN @minVersao AND @maxVersao

                                    UNION ALL

                                	SELECT DISTINCT 
                                        PCT.PRODUTO
		                        FROM
		                            CHANGETABLE(CHANGES PRODUTO_CORES, @VERSAO) PCT
										JOIN PRODUTO_CORES (NOLOCK) COR ON COR.PRODUTO = PCT.PRODUTO
										JOIN PRODUTOS (NOLOCK) PROD ON PROD.PRODUTO = COR.PRODUTO
										JOIN EMPRESA (NOLOCK) EMP ON EMP.EMPRESA = PROD.EMPRESA
									WHERE
			                        PCT.SYS_CHANGE_OPERATION <> 'D'
                                        AND (PCT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL)
			                        AND PCT.SYS_CHANGE_VERSION BETWEEN @minVersao AND @maxVersao


                                    UNION ALL

                                	SELECT DISTINCT 
                                        PROD.PRODUTO
		                        FROM
		                            CHANGETABLE(CHANGES PRODUTOS_REF_FORNECEDOR, @VERSAO) PCT
										JOIN PRODUTOS_REF_FORNECEDOR (NOLOCK) FORNEC ON FORNEC.FORNECEDOR = PCT.FORNECEDOR AND FORNEC.CODIGO_BARRA = PCT.CODIGO_BARRA
										JOIN PRODUTOS_BARRA (NOLOCK) BARRA ON BARRA.CODIGO_BARRA = FORNEC.CODIGO_BARRA
										JOIN PRODUTOS (NOLOCK) PROD ON PROD.PRODUTO = BARRA.PRODUTO
		                        WHERE
				                        PCT.SYS_CHANGE_OPERATION <> 'D'
                                        AND (PCT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL)
				                        AND PCT.SYS_CHANGE_VERSION BETWEEN @minVersao AND @maxVersao

                                    UNION ALL

                                	SELECT DISTINCT 
                                        PROD.PRODUTO
		                        FROM
		                            CHANGETABLE(CHANGES SKU, @VERSAO) PCT
										JOIN SKU (NOLOCK) SK ON SK.ID_SKU = PCT.ID_SKU
										JOIN PRODUTOS (NOLOCK) PROD ON PROD.PRODUTO = SK.COD_ORIGEM
									WHERE
			                        PCT.SYS_CHANGE_OPERATION <> 'D'
                                        AND (PCT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL)
			                        AND PCT.SYS_CHANGE_VERSION BETWEEN @minVersao AND @maxVersao


                                    UNION ALL

                                	SELECT DISTINCT 
                                        PROD.PRODUTO
		                        FROM
		                            CHANGETABLE(CHANGES SKU_EXTERNO, @VERSAO) PCT
										JOIN SKU_EXTERNO (NOLOCK) EXT ON EXT.ID_SKU_EXTERNO = PCT.ID_SKU_EXTERNO
										JOIN SKU (NOLOCK) SK ON SK.ID_SKU = EXT.ID_SKU
										JOIN PRODUTOS (NOLOCK) PROD ON PROD.PRODUTO = SK.COD_ORIGEM
		                        WHERE
				                        PCT.SYS_CHANGE_OPERATION <> 'D'
                                        AND (PCT.SYS_CHANGE_CONTEXT <> {sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL)
			                        AND PCT.SYS_CHANGE_VERSION BETWEEN @minVersao AND @maxVersao


										) A
                            )

                 SELECT 
                     P.PRODUTO AS CodProduto, 
                     E.ID_BELTARO AS IdBeltaro,
                     E.ID_MELRAVIA AS IdMelravia

                 FROM QUERY_PCT PCT
					 JOIN PRODUTOS (NOLOCK) AS P ON P.PRODUTO = PCT.PRODUTO 
					 JOIN EMPRESA E (NOLOCK) ON E.EMPRESA = P.EMPRESA AND E.ID_BELTARO = @idBeltaro AND E.ID_MELRAVIA = @idMelravia

                 ORDER BY P.PRODUTO

                OFFSET @offset ROWS FETCH NEXT @registros ROWS ONLY
    ";

        using var connection = _connectionFactory.Connection();

        // versao and offset follow the same rules as in GetProdutoClarityResult: MinVersao - 1 so
        // that MinVersao is included, and (Pagina - 1) * Registros rows skipped. Example: Pagina 2
        // with Registros 100 skips 100 products, in the order of the product code.
        var results = await connection.QueryAsync<ProdutoResult>(consulta, new
        {
            idBeltaro = query.IdBeltaro,
            idMelravia = query.IdMelravia,
            minVersao = query.MinVersao,
            maxVersao = query.MaxVersao,
            versao = query.MinVersao - 1,
            offset = query.Pagina == 1 ? 0 : (query.Pagina - 1) * query.Registros,
            registros = query.Registros
        });

        // A page past the last product comes back empty, and an empty list is returned rather than
        // null.
        if (!results.Any())
        {
            return [];
        }

        // Only CodProduto is taken from each row; the ids come from the request, Versao is the
        // range's MaxVersao, and each product gets its own new IdLote.
        return [.. results.Select(r => new ProdutoResult
        {
            IdMelravia = query.IdMelravia,
            IdBeltaro = query.IdBeltaro,
            IdLote = Guid.NewGuid(),
            Versao = query.MaxVersao,
            IdIntegracao = EIntegracoes.PrdProdutoByErpAzure,
            CodProduto = r.CodProduto
        })];
    }
}
