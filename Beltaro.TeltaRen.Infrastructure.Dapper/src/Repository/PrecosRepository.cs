/*
 * Reads price changes from SQL Server change tracking through Dapper in two steps. GetChangeTrack
 * groups changed product and colour prices by store network and price table, starting after the
 * last version logged for this integration and company pair, and logs the highest version it finds
 * as a new batch. The GetPrecosRemarcacao methods take one table and a version window and return
 * the table's header plus the current prices of products changed in that window. The branch
 * variant resolves the network first, and both methods go through Query.
 */
using Dapper;
using Beltaro.Engine.Infrastructure.Abstraction.ConnectionFactory;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Infrastructure.Dapper.Constants;
using LoteIntegracao = Beltaro.TeltaRen.Entity.LoteIntegracao;

namespace Beltaro.TeltaRen.Infrastructure.Dapper.Repository
{
    /// <summary>
    /// Price changes of the price tables sent to the retail stores. Each change-track call reads
    /// CHANGETABLE of PRODUTOS_PRECOS and PRODUTOS_PRECO_COR from the highest VERSAO logged in
    /// LOTE_INTEGRACAO for integration PrecosByErpAzure and this company pair, then logs a new
    /// batch with the highest version it returned.
    /// </summary>
    public class PrecosRepository(IConnectionFactory connectionFactory, ILoteIntegracaoRepository loteIntegracaoRepository) : IPrecosRepository
    {
        private readonly IConnectionFactory _connectionFactory = connectionFactory;
        /// <summary>
        /// Used only by GetChangeTrack, to log the batch version.
        /// </summary>
        private readonly ILoteIntegracaoRepository _loteIntegracaoRepository = loteIntegracaoRepository;

        /// <summary>
        /// One row per store network and price table with changed prices of products of that
        /// network, for networks of branches of the company.
        /// </summary>
        public async Task<IEnumerable<PrecosChangeTrackQueryResult>> GetChangeTrack(int idBeltaro, int idMelravia)
        {
            using var connection = _connectionFactory.Connection();

            // @VERSAO takes the highest logged version for this integration and pair, or stays 0
            // when none exists, so the first run reads every change still retained. CHANGETABLE
            // yields rows changed after @VERSAO in either price table. Deletions are dropped, only
            // tables with ENVIA_LOJA_VAREJO = 1 count, and EXISTS keeps only networks that have a
            // branch of a company with this pair. Each group carries its highest version in both
            // VERSAO and MAXVERSAO, and NEWID() runs once, so all rows share IDLOTE.
            const string command = @"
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
                        MAX(C.VERSAO) AS VERSAO,
                        MAX(C.VERSAO) AS MAXVERSAO,
                        RTRIM(C.REDE_LOJAS) AS REDELOJAS,
                        RTRIM(C.CODIGO_TAB_PRECO) AS CODIGOTABPRECO,
                        @idIntegracao AS IDINTEGRACAO,
                        @idBeltaro AS IDBELTARO,
                        @idMelravia AS IDMELRAVIA
                    FROM
                    (
                        SELECT P.REDE_LOJAS, CT.CODIGO_TAB_PRECO, CT.SYS_CHANGE_VERSION AS VERSAO
                        FROM CHANGETABLE(CHANGES PRODUTOS_PRECOS, @VERSAO) CT
                            JOIN TABELAS_PRECO T ON T.CODIGO_TAB_PRECO = CT.CODIGO_TAB_PRECO AND T.ENVIA_LOJA_VAREJO = 1
                            JOIN PRODUTOS P ON P.PRODUTO = CT.PRODUTO
                        WHERE CT.SYS_CHANGE_OPERATION <> 'D'

                        UNION

                        SELECT P.REDE_LOJAS, CT.CODIGO_TAB_PRECO, CT.SYS_CHANGE_VERSION AS VERSAO
                        FROM CHANGETABLE(CHANGES PRODUTOS_PRECO_COR, @VERSAO) CT
                            JOIN TABELAS_PRECO T ON T.CODIGO_TAB_PRECO = CT.CODIGO_TAB_PRECO AND T.ENVIA_LOJA_VAREJO = 1
                            JOIN PRODUTOS P ON P.PRODUTO = CT.PRODUTO
                        WHERE CT.SYS_CHANGE_OPERATION <> 'D'
                    ) C
                    WHERE EXISTS (SELECT 1
                                  FROM FILIAIS F
                                      JOIN EMPRESA E ON E.EMPRESA = F.EMPRESA
                                  WHERE E.ID_BELTARO = @idBeltaro
                                      AND E.ID_MELRAVIA = @idMelravia
                                      AND F.REDE_LOJAS = C.REDE_LOJAS)
                    GROUP BY C.REDE_LOJAS, C.CODIGO_TAB_PRECO;";

            // Kept as a list so it can be counted, scanned and indexed. Example: with last logged
            // version 120, a product price change at 125 on table T1 and a colour price change at
            // 130 on table T2, both for network R1, give the rows (R1, T1, 125) and (R1, T2, 130).
            var results = (await connection.QueryAsync<PrecosChangeTrackQueryResult>(command, new
            {
                idIntegracao = EIntegracoes.PrecosByErpAzure,
                idBeltaro,
                idMelravia
            })).ToList();

            // Gives 130 in the example; the count check avoids calling Max on an empty list and
            // yields 0 instead.
            var versaoFinal = results.Count > 0 ? results.Max(r => r.MaxVersao) : 0;

            // With no changes nothing is logged, and the next call reads from the same point. The
            // version is logged as soon as the rows are read, so later calls start after it
            // whether or not the caller has processed these rows.
            if (versaoFinal > 0)
            {
                // The first row's IdLote is the IdLote of every row; the other batch fields keep
                // their defaults. In the example 130 is logged, and the next call reads changes
                // after 130.
                await _loteIntegracaoRepository.InsertLoteAsync(new LoteIntegracao
                {
                    IdLote = results[0].IdLote,
                    IdIntegracao = EIntegracoes.PrecosByErpAzure,
                    IdBeltaro = idBeltaro,
                    Versao = versaoFinal,
                    IdGpcon = idMelravia
                });
            }

            return results;
        }

        /// <summary>
        /// The price table and the prices of its products changed after VersaoMin up to
        /// VersaoMax, limited to products of the store network when one is given.
        /// </summary>
        public Task<PrecosRemarcacaoQueryResult> GetPrecosRemarcacao(GetPrecosRemarcacaoQuery request)
            => Query(request, request.RedeLojas?.ToString(), null);

        /// <summary>
        /// As GetPrecosRemarcacao, for the products of the branch's store network.
        /// </summary>
        public async Task<PrecosRemarcacaoQueryResult> GetPrecosRemarcacaoPorFilial(GetPrecosRemarcacaoQuery request)
        {
            // This connection stays open until the method ends, while Query opens a second
            // connection.
            using var connection = _connectionFactory.Connection();
            // When no branch matches this gives null, and Query then applies no network filter, so
            // the changed products of every network come back.
            var redeLojas = await connection.QueryFirstOrDefaultAsync<string>(
                "SELECT RTRIM(REDE_LOJAS) FROM FILIAIS WHERE FILIAL = @Filial", new { request.Filial });
            return await Query(request, redeLojas, request.Filial);
        }

        /// <summary>
        /// A null redeLojas means every network; filial is not used in the SQL and is only copied
        /// into the result.
        /// </summary>
        private async Task<PrecosRemarcacaoQueryResult> Query(GetPrecosRemarcacaoQuery request, string? redeLojas, string? filial)
        {
            using var connection = _connectionFactory.Connection();

            const string queryTabela = @"
                    SELECT
                        RTRIM(T.CODIGO_TAB_PRECO) AS CODIGOTABPRECO,
                        T.TABELA,
                        T.MOEDA,
                        T.DATA_DESATIVACAO AS DATADESATIVACAO,
                        T.OBS,
                        T.ATACADO_VAREJO AS ATACADOVAREJO,
                        T.ENVIA_LOJA_VAREJO AS ENVIALOJAVAREJO,
                        T.INATIVO
                    FROM TABELAS_PRECO T
                    WHERE T.CODIGO_TAB_PRECO = @CodigoTabPreco";

            // A missing table still yields a result with only its code set, and the item query
            // below runs anyway.
            var result = await connection.QueryFirstOrDefaultAsync<PrecosRemarcacaoQueryResult>(queryTabela, new { request.CodigoTabPreco })
                         ?? new PrecosRemarcacaoQueryResult { CodigoTabPreco = request.CodigoTabPreco };

            // Colour prices replace the product prices when the colour has its own row; net prices
            // exist on the product row only. A price never filled reads as zero.
            const string queryItens = @"
                    SELECT DISTINCT
                        RTRIM(PB.PRODUTO) AS PRODUTO,
                        RTRIM(PB.COR_PRODUTO) AS CORPRODUTO,
                        PB.TAMANHO,
                        RTRIM(PB.GRADE) AS GRADE,
                        P.PONTEIRO_PRECO_TAM AS PONTEIROPRECOTAM,
                        P.VARIA_PRECO_TAM AS VARIAPRECOTAM,
                        ISNULL(ISNULL(PC.PRECO1, PP.PRECO1), 0) AS PRECO1,
                        ISNULL(ISNULL(PC.PRECO2, PP.PRECO2), 0) AS PRECO2,
                        ISNULL(ISNULL(PC.PRECO3, PP.PRECO3), 0) AS PRECO3,
                        ISNULL(ISNULL(PC.PRECO4, PP.PRECO4), 0) AS PRECO4,
                        ISNULL(PP.PRECO_LIQUIDO1, 0) AS PRECOLIQUIDO1,
                        ISNULL(PP.PRECO_LIQUIDO2, 0) AS PRECOLIQUIDO2,
                        ISNULL(PP.PRECO_LIQUIDO3, 0) AS PRECOLIQUIDO3,
                        ISNULL(PP.PRECO_LIQUIDO4, 0) AS PRECOLIQUIDO4
                    FROM
                    (
                        SELECT CT.PRODUTO
                        FROM CHANGETABLE(CHANGES PRODUTOS_PRECOS, @VersaoMin) CT
                        WHERE CT.CODIGO_TAB_PRECO = @CodigoTabPreco
                            AND CT.SYS_CHANGE_VERSION <= @VersaoMax
                            AND CT.SYS_CHANGE_OPERATION <> 'D'

                        UNION

                        SELECT CT.PRODUTO
                        FROM CHANGETABLE(CHANGES PRODUTOS_PRECO_COR, @VersaoMin) CT
                        WHERE CT.CODIGO_TAB_PRECO = @CodigoTabPreco
                            AND CT.SYS_CHANGE_VERSION <= @VersaoMax
                            AND CT.SYS_CHANGE_OPERATION <> 'D'
                    ) M
                        JOIN PRODUTOS P ON P.PRODUTO = M.PRODUTO
                        JOIN PRODUTOS_PRECOS PP ON PP.CODIGO_TAB_PRECO = @CodigoTabPreco AND PP.PRODUTO = P.PRODUTO
                        JOIN PRODUTOS_BARRA PB ON PB.PRODUTO = P.PRODUTO
                        LEFT JOIN PRODUTOS_PRECO_COR PC ON PC.CODIGO_TAB_PRECO = PP.CODIGO_TAB_PRECO
                                                       AND PC.PRODUTO = PB.PRODUTO
                                                       AND PC.COR_PRODUTO = PB.COR_PRODUTO
                    WHERE (@RedeLojas IS NULL OR P.REDE_LOJAS = @RedeLojas)";

            // CHANGETABLE returns each changed row once, with its latest version, when that
            // version is after VersaoMin; the filter keeps versions up to VersaoMax. With
            // VersaoMin 200 and VersaoMax 210, a change at 205 counts and one at 200 does not, and
            // a row changed again at 212 falls out. The inner join to PRODUTOS_PRECOS drops
            // products without a product price row in this table, and DISTINCT leaves one row per
            // colour, size and grid of the product's barcodes.
            var itens = await connection.QueryAsync<PrecosRemarcacaoItemQueryResult>(queryItens, new
            {
                request.CodigoTabPreco,
                request.VersaoMin,
                request.VersaoMax,
                RedeLojas = redeLojas
            });

            // Items replace any earlier list; network, branch, batch and company ids come from the
            // inputs, not from the database.
            result.Itens = itens.ToList();
            result.RedeLojas = redeLojas;
            result.Filial = filial;
            result.IdLote = request.IdLote;
            result.IdBeltaro = request.IdBeltaro;
            result.IdMelravia = request.IdMelravia;
            return result;
        }
    }
}
