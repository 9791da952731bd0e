/*
 * Reads SQL Server change tracking for a group of back-office tables and turns each changed entity
 * into a batch row that carries a fresh ID_LOTE, an integration id, _idBeltaro and _idMelravia.
 * Each reader sends the _sqlLote prefix and its own query together as one command. The prefix
 * finds the highest VERSAO recorded in LOTE_INTEGRACAO for that integration id, and CHANGETABLE
 * then returns only newer changes, skipping deletes, rows that no longer join to their current
 * data, and changes tagged with the caller's context. InsertLoteIntegracao writes that VERSAO, so
 * the next read with the same key resumes after the highest version recorded so far. Each method
 * opens and disposes its own connection from the factory.
 */
using Dapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;
using Beltaro.ActiveSync.AzureFunctions.Models.Models;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Change;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

namespace Beltaro.ActiveSync.AzureFunctions.ChangeTrackNeoX.Repositories
{
    /// <summary>
    /// Reads change-tracking rows from the back-office database for one tenant (_idBeltaro) and one
    /// group (_idMelravia). It returns one batch entry per changed entity, each stamped with a new
    /// batch id and the integration id it belongs to.
    /// </summary>
    public class ChangeTrackRepository : IChangeTrackRepository
    {
        /// <summary>
        /// The only state the repository holds. The constructor assigns it once, and each method
        /// calls Connection(_idBeltaro) on it, so only _idBeltaro picks the database a query runs
        /// against. _idMelravia acts only inside the SQL.
        /// </summary>
        IConnectionFactory _connectionFactory;
        private readonly string _sqlLote = $@" DECLARE @VERSAO BIGINT;
                          SELECT		
                             @VERSAO = ISNULL(MAX(VERSAO),0)
	                      FROM	
                             LOTE_INTEGRACAO
	                      WHERE	
                            ID_INTEGRACAO = @idIntegracao
                            AND TIPO_INTEGRACAO = 1
                            AND ID_BELTARO = @_idBeltaro
                            AND ID_GPCON = @_idMelravia;

                                    ";
        /// <summary>
        /// Connections are opened per call through the factory, keyed by tenant. The repository
        /// holds none between calls.
        /// </summary>
        public ChangeTrackRepository(IConnectionFactory connectionFactory)
        {
            // The factory is kept as given. No connection is opened here, so building the
            // repository does no database work, and the first query happens only when a reader is
            // called.
            _connectionFactory = connectionFactory;
        }
        /// <summary>
        /// Sale changes, gathered from the header and four child tables. A change to a seller,
        /// item, fiscal document or payment alteration is reported against its parent
        /// ID_ATENDIMENTO.
        /// </summary>
        public async Task<IEnumerable<LjvAtendimentoChange>> GetLjvAtendimentoChanges(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000)
        {
            // UNION removes identical (id, version) pairs, and GROUP BY then yields one row per
            // sale with the newest version. For example, a header change at 120 and an item change
            // at 135 give one row with VERSAO 135. TOP is applied after grouping and keeps the lowest
            // versions, with every sale tied with the last one.
            string sqlChanges = $@"SELECT 
                                    TOP {topQuantityQuery} WITH TIES NEWID() AS ID_LOTE, A.ID_ATENDIMENTO, MAX(A.SYS_CHANGE_VERSION) AS VERSAO, @idIntegracao AS ID_INTEGRACAO, @_idBeltaro AS ID_BELTARO, @_idMelravia as ID_MELRAVIA 
                                FROM (
		                                SELECT CT.ID_ATENDIMENTO, SYS_CHANGE_VERSION
		                                FROM	
			                                CHANGETABLE(CHANGES LX_LJV.LJV_ATENDIMENTO, @Versao) AS CT
											INNER JOIN LX_LJV.LJV_ATENDIMENTO (NOLOCK) AS LAT ON CT.ID_ATENDIMENTO = LAT.ID_ATENDIMENTO
                                        WHERE
											LAT.ID_BELTARO = @_idBeltaro AND LAT.ID_MELRAVIA = @_idMelravia AND
                                            (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL) AND CT.SYS_CHANGE_OPERATION <> 'D'
                                             AND LAT.LX_TIPO_FISCAL <> 99
		                                UNION
		                                SELECT	B.ID_ATENDIMENTO, SYS_CHANGE_VERSION
		                                FROM	
			                                CHANGETABLE(CHANGES LX_LJV.LJV_ATENDIMENTO_VENDEDOR, @Versao) AS CT_FILHA 
			                                JOIN LX_LJV.LJV_ATENDIMENTO_VENDEDOR B ON B.ID_ATENDIMENTO_VENDEDOR = CT_FILHA.ID_ATENDIMENTO_VENDEDOR
											INNER JOIN LX_LJV.LJV_ATENDIMENTO (NOLOCK) AS LAT ON B.ID_ATENDIMENTO = LAT.ID_ATENDIMENTO
                                        WHERE
											LAT.ID_BELTARO = @_idBeltaro AND LAT.ID_MELRAVIA = @_idMelravia AND
                                            (CT_FILHA.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT_FILHA.SYS_CHANGE_CONTEXT IS NULL) AND CT_FILHA.SYS_CHANGE_OPERATION <> 'D'
                                            AND LAT.LX_TIPO_FISCAL <> 99
		                                UNION
		                                SELECT B.ID_ATENDIMENTO, SYS_CHANGE_VERSION
		                                FROM	
			                                CHANGETABLE(CHANGES LX_LJV.LJV_ATENDIMENTO_ITEM, @Versao) AS CT_FILHA
			                                JOIN LX_LJV.LJV_ATENDIMENTO_ITEM B ON B.ID_ATENDIMENTO_ITEM = CT_FILHA.ID_ATENDIMENTO_ITEM
											INNER JOIN LX_LJV.LJV_ATENDIMENTO (NOLOCK) AS LAT ON B.ID_ATENDIMENTO = LAT.ID_ATENDIMENTO
                                        WHERE
											LAT.ID_BELTARO = @_idBeltaro AND LAT.ID_MELRAVIA = @_idMelravia AND
                                            (CT_FILHA.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT_FILHA.SYS_CHANGE_CONTEXT IS NULL) AND CT_FILHA.SYS_CHANGE_OPERATION <> 'D'
                                            AND LAT.LX_TIPO_FISCAL <> 99
                                        UNION
                                        SELECT B.ID_ATENDIMENTO, SYS_CHANGE_VERSION
                                        FROM
                                            CHANGETABLE(CHANGES LX_LJV.LJV_ATENDIMENTO_DOC_FISCAL, @Versao) AS CT_FILHA
                                            JOIN LX_LJV.LJV_ATENDIMENTO_DOC_FISCAL B ON CT_FILHA.ID_ATENDIMENTO_DOC_FISCAL = B.ID_ATENDIMENTO_DOC_FISCAL
											INNER JOIN LX_LJV.LJV_ATENDIMENTO (NOLOCK) AS LAT ON B.ID_ATENDIMENTO = LAT.ID_ATENDIMENTO
                                        WHERE
											LAT.ID_BELTARO = @_idBeltaro AND LAT.ID_MELRAVIA = @_idMelravia AND
                                            (CT_FILHA.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT_FILHA.SYS_CHANGE_CONTEXT IS NULL) AND CT_FILHA.SYS_CHANGE_OPERATION <> 'D'
                                            AND LAT.LX_TIPO_FISCAL <> 99

                                        UNION
                                        SELECT B.ID_ATENDIMENTO, SYS_CHANGE_VERSION
                                        FROM
                                            CHANGETABLE(CHANGES  LX_LJV.LJV_ATENDIMENTO_PGTO_ALTERACAO, @Versao) AS CT_FILHA
                                          	JOIN  LX_LJV.LJV_ATENDIMENTO_PGTO_ALTERACAO  ALT ON ALT.ID_ATENDIMENTO_PGTO_ALTERACAO = CT_FILHA.ID_ATENDIMENTO_PGTO_ALTERACAO 
                                            JOIN LX_LJV.LJV_ATENDIMENTO_PGTO B ON ALT.ID_ATENDIMENTO_PGTO = B.ID_ATENDIMENTO_PGTO
											INNER JOIN LX_LJV.LJV_ATENDIMENTO (NOLOCK) AS LAT ON B.ID_ATENDIMENTO = LAT.ID_ATENDIMENTO
                                        WHERE
											LAT.ID_BELTARO = @_idBeltaro AND LAT.ID_MELRAVIA = @_idMelravia AND
                                            (CT_FILHA.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT_FILHA.SYS_CHANGE_CONTEXT IS NULL) AND CT_FILHA.SYS_CHANGE_OPERATION <> 'D'
                                            AND LAT.LX_TIPO_FISCAL <> 99
	                                ) AS A 
                                GROUP BY 
	                                A.ID_ATENDIMENTO ORDER BY VERSAO OPTION (RECOMPILE)";


            // The using declaration disposes the connection when the method returns, after the
            // query has been awaited.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // The parameters include idIntegracao because the _sqlLote prefix reads it. Without
            // it, the version lookup fails.
            return await connection.QueryAsync<LjvAtendimentoChange>(_sqlLote + sqlChanges,
                new { idIntegracao = IntegracaoId.LJV_ATENDIMENTO_UPDATE, _idBeltaro, _idMelravia });
        }

        /// <summary>
        /// Narrower sale feed, driven only by item changes. It keeps sales of type Venda that are
        /// not cancelled and whose changed item is not cancelled. It has its own integration id, so
        /// its recorded version moves independently of GetLjvAtendimentoChanges.
        /// </summary>
        public async Task<IEnumerable<LjvAtendimentoChange>> GetLjvAtendimentoClarityChanges(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000)
        {
            // Each branch of these queries keeps rows whose change context is NULL as well as
            // those that differ. A plain <> on a NULL context is not true, so without the IS NULL
            // test those rows would drop out.
            string sqlChanges = $@"SELECT 
                                    TOP {topQuantityQuery} WITH TIES NEWID() AS ID_LOTE, A.ID_ATENDIMENTO, MAX(A.SYS_CHANGE_VERSION) AS VERSAO, @idIntegracao AS ID_INTEGRACAO, @_idBeltaro AS ID_BELTARO, @_idMelravia as ID_MELRAVIA 
                                FROM (
		                                SELECT B.ID_ATENDIMENTO, SYS_CHANGE_VERSION
                                        FROM	
                                            CHANGETABLE(CHANGES LX_LJV.LJV_ATENDIMENTO_ITEM, @Versao) AS CT_FILHA
                                            JOIN LX_LJV.LJV_ATENDIMENTO_ITEM B ON B.ID_ATENDIMENTO_ITEM = CT_FILHA.ID_ATENDIMENTO_ITEM
                                        	INNER JOIN LX_LJV.LJV_ATENDIMENTO (NOLOCK) AS LAT ON B.ID_ATENDIMENTO = LAT.ID_ATENDIMENTO
                                        WHERE
                                        	LAT.ID_BELTARO = @_idBeltaro AND LAT.ID_MELRAVIA = @_idMelravia 
                                            AND LAT.LX_TIPO_ATENDIMENTO = @tipoAtendimento
                                            AND LAT.ATENDIMENTO_CANCELADO = 0
                                            AND B.ITEM_CANCELADO = 0
                                        	AND (CT_FILHA.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT_FILHA.SYS_CHANGE_CONTEXT IS NULL) 
                                        	AND CT_FILHA.SYS_CHANGE_OPERATION <> 'D') AS A 
                                                                        GROUP BY A.ID_ATENDIMENTO
                                                                        ORDER BY VERSAO";

            // The _sysChangeContext argument goes into the SQL text by interpolation and is not
            // bound as a parameter. Whatever string the caller passes becomes part of the command,
            // so it must already be a literal that SQL Server can compare with the varbinary
            // SYS_CHANGE_CONTEXT column. The same holds for every reader that takes it.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // tipoAtendimento is the enum value TipoAtendimento.Venda. Dapper sends an enum as its
            // underlying number, and the query compares that number with LX_TIPO_ATENDIMENTO.
            // LJV_ATENDIMENTO_CLARITY_UPDATE keys the version lookup, so this feed and
            // GetLjvAtendimentoChanges can each report the same sale, at different times.
            return await connection.QueryAsync<LjvAtendimentoChange>(_sqlLote + sqlChanges,
                new { idIntegracao = IntegracaoId.LJV_ATENDIMENTO_CLARITY_UPDATE, _idBeltaro, _idMelravia, tipoAtendimento = TipoAtendimento.Venda });
        }

        /// <summary>
        /// Transfer headers, reported only when at least one STK_ROMANEIO_NF row exists for them,
        /// because of the inner join. The query is not grouped, so a header with several NF rows
        /// appears once per row. The results come back in version order.
        /// </summary>
        public async Task<IEnumerable<StkRomaneioChange>> GetStkRomaneioChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000)
        {
            // Rows are not grouped. A transfer header with three STK_ROMANEIO_NF rows, changed at
            // version 300, yields three rows with VERSAO 300, and each gets its own ID_LOTE
            // because NEWID() is evaluated per row. WITH TIES ties on VERSAO. With a limit of 1000
            // and rows 999 to 1002 all at version 300, all four come back, so rows that share a
            // version are not split by the limit.
            string sqlChanges = $@" SELECT  
                                    TOP {topQuantityQuery} WITH TIES NEWID() AS ID_LOTE, CT.ID_STK_ROMANEIO, SYS_CHANGE_VERSION AS VERSAO, @idIntegracao AS ID_INTEGRACAO, @_idBeltaro AS ID_BELTARO, @_idMelravia as ID_MELRAVIA
                                FROM
                                    CHANGETABLE(CHANGES LX_STK.STK_ROMANEIO, @Versao) AS CT
				                    INNER JOIN LX_STK.STK_ROMANEIO AS R ON R.ID_STK_ROMANEIO = CT.ID_STK_ROMANEIO
                                    INNER JOIN [LX_STK].[STK_ROMANEIO_NF] AS NF ON CT.ID_STK_ROMANEIO = NF.ID_STK_ROMANEIO				                
                                WHERE
					                R.ID_BELTARO = @_idBeltaro AND R.ID_MELRAVIA = @_idMelravia AND
                                    (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL) AND SYS_CHANGE_OPERATION <> 'D'
                                Order by Versao";

            // The filter on _idBeltaro and _idMelravia comes from the header row R, because the
            // change row carries only ID_STK_ROMANEIO. The header's current values decide whether
            // a change belongs to this read.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // STK_ROMANEIO_UPSERT keeps its own version. GetPrdSkuEpcChange also reads
            // STK_ROMANEIO changes, but under PRD_SKU_EPC, so recording a batch for one feed does
            // not move the other. For example, after a batch at 800 here, the EPC feed still
            // starts from its own last recorded version.
            return await connection.QueryAsync<StkRomaneioChange>(_sqlLote + sqlChanges,
                new { idIntegracao = IntegracaoId.STK_ROMANEIO_UPSERT, _idBeltaro, _idMelravia });
        }

        /// <summary>
        /// Store changes, from the store itself, its deposits, its branch, the branch's party
        /// record, and that party's addresses and phones, plus active store-integration rows. All
        /// are reduced to one row per ID_LOJA with the newest version.
        /// </summary>
        public async Task<IEnumerable<TbcFilialChange>> GetStkTbcFilialChangesChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000)
        {
            // A change only reaches the result if the store still links to a TBC_FILIAL row. A
            // store without a branch never appears, whichever table changed.
            string sqlChanges = $@"

                    SELECT TOP {topQuantityQuery} WITH TIES NEWID() AS ID_LOTE, F.ID_LOJA AS ID_LOJA, MAX(F.SYS_CHANGE_VERSION) AS VERSAO, @idIntegracao AS ID_INTEGRACAO, @_idBeltaro AS ID_BELTARO, @_idMelravia as ID_MELRAVIA 
                    FROM (
                    SELECT
                    LJ.ID_LOJA,
                    SYS_CHANGE_VERSION
                     
                    FROM
                    CHANGETABLE(CHANGES LX_LJV.LJV_LOJA, @Versao) AS CT
                    INNER JOIN LX_LJV.LJV_LOJA LJ ON CT.ID_LOJA = LJ.ID_LOJA
                    INNER JOIN LX_TBC.TBC_FILIAL AS F ON F.ID_FILIAL_PFJ = LJ.ID_FILIAL_PFJ
                                     
                    WHERE
                    LJ.ID_BELTARO =  @_idBeltaro AND LJ.ID_MELRAVIA =  @_idMelravia
                    AND(CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL) AND SYS_CHANGE_OPERATION<> 'D'
                     
                    UNION 

                    SELECT
                    LJ.ID_LOJA,
                    SYS_CHANGE_VERSION
                  
                    FROM
                    CHANGETABLE(CHANGES LX_STK.STK_DEPOSITO, @Versao) AS CT
                    INNER JOIN LX_STK.STK_DEPOSITO I ON I.ID_STK_DEPOSITO = CT.ID_STK_DEPOSITO
                    INNER JOIN LX_LJV.LJV_LOJA LJ ON I.ID_LOJA = LJ.ID_LOJA
                    INNER JOIN LX_TBC.TBC_FILIAL AS F ON F.ID_FILIAL_PFJ = LJ.ID_FILIAL_PFJ
                                       
                    WHERE
                    LJ.ID_BELTARO =  @_idBeltaro AND LJ.ID_MELRAVIA =  @_idMelravia AND
                    (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL) AND SYS_CHANGE_OPERATION<> 'D'
                                        
                   
                    UNION
                    
                    SELECT
                    LJ.ID_LOJA,
                    SYS_CHANGE_VERSION
                    FROM
                    CHANGETABLE(CHANGES LX_TBC.TBC_FILIAL, @Versao) AS CT
                    INNER JOIN LX_TBC.TBC_FILIAL I ON I.ID_FILIAL_PFJ = CT.ID_FILIAL_PFJ
                    INNER JOIN LX_TBC.TBC_PFJ AS F ON F.CODIGO_PFJ = I.CODIGO_FILIAL
                    INNER JOIN LX_LJV.LJV_LOJA LJ ON LJ.ID_FILIAL_PFJ = I.ID_FILIAL_PFJ
                               
                    WHERE
                    LJ.ID_BELTARO =  @_idBeltaro AND LJ.ID_MELRAVIA =  @_idMelravia AND 
                    (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL) AND SYS_CHANGE_OPERATION<> 'D'
                                        
                    UNION
                    
                    SELECT
                    LJ.ID_LOJA,
                    SYS_CHANGE_VERSION
                    FROM
                    CHANGETABLE(CHANGES LX_TBC.TBC_PFJ, @Versao) AS CT
                    INNER JOIN LX_TBC.TBC_PFJ I ON I.ID_PFJ = CT.ID_PFJ
                    INNER JOIN LX_TBC.TBC_FILIAL AS F ON CODIGO_FILIAL = I.CODIGO_PFJ
                    INNER JOIN LX_LJV.LJV_LOJA LJ ON LJ.ID_FILIAL_PFJ = F.ID_FILIAL_PFJ
                        
                    
                    WHERE
                    LJ.ID_BELTARO =  @_idBeltaro AND LJ.ID_MELRAVIA =  @_idMelravia AND 
                    (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL) AND SYS_CHANGE_OPERATION<> 'D'
                    
                    UNION
                    
                    SELECT
                    LJ.ID_LOJA,
                    SYS_CHANGE_VERSION
                    FROM
                    CHANGETABLE(CHANGES LX_TBC.TBC_PFJ_ENDERECO, @Versao) AS CT
                    INNER JOIN LX_TBC.TBC_PFJ_ENDERECO I ON I.EX_ID_PFJ_ENDERECO = CT.ID_PFJ_ENDERECO
                    INNER JOIN LX_TBC.TBC_PFJ PF ON PF.ID_PFJ = I.ID_PFJ
                    INNER JOIN LX_TBC.TBC_FILIAL AS F ON CODIGO_FILIAL = PF.CODIGO_PFJ
                    INNER JOIN LX_LJV.LJV_LOJA LJ ON LJ.ID_FILIAL_PFJ = F.ID_FILIAL_PFJ
                                        
                    WHERE
                    LJ.ID_BELTARO =  @_idBeltaro AND LJ.ID_MELRAVIA =  @_idMelravia AND 
                    (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL) AND SYS_CHANGE_OPERATION<> 'D'
                                     
                    UNION
                    
                    SELECT
                    LJ.ID_LOJA,
                    SYS_CHANGE_VERSION
                    FROM
                    CHANGETABLE(CHANGES LX_TBC.TBC_PFJ_TELEFONE, @Versao) AS CT
                    INNER JOIN LX_TBC.TBC_PFJ_TELEFONE I ON I.ID_PFJ_TELEFONE = CT.ID_PFJ_TELEFONE
                    INNER JOIN LX_TBC.TBC_PFJ PF ON PF.ID_PFJ = I.ID_PFJ
                    INNER JOIN LX_TBC.TBC_FILIAL AS F ON CODIGO_FILIAL = PF.CODIGO_PFJ
                    INNER JOIN LX_LJV.LJV_LOJA LJ ON LJ.ID_FILIAL_PFJ = F.ID_FILIAL_PFJ
                                       
                    WHERE
                    LJ.ID_BELTARO =  @_idBeltaro AND LJ.ID_MELRAVIA =  @_idMelravia AND 
                    (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL) AND SYS_CHANGE_OPERATION<> 'D'
                    
                    UNION
                    
                    SELECT
                    LJ.ID_LOJA,
                    SYS_CHANGE_VERSION
                    FROM
                    CHANGETABLE(CHANGES LX_LJV.LJV_LOJA_INTEGRACAO, @Versao) AS CT
                    INNER JOIN LX_LJV.LJV_LOJA_INTEGRACAO I ON I.ID_LOJA_INTEGRACAO = CT.ID_LOJA_INTEGRACAO
                        AND I.INATIVO = 0
                    INNER JOIN LX_LJV.LJV_LOJA LJ ON I.ID_LOJA = LJ.ID_LOJA
                    INNER JOIN LX_TBC.TBC_FILIAL AS F ON F.ID_FILIAL_PFJ = LJ.ID_FILIAL_PFJ
                                        
                    WHERE
                    LJ.ID_BELTARO =  @_idBeltaro AND LJ.ID_MELRAVIA =  @_idMelravia AND
                    (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL) AND SYS_CHANGE_OPERATION<> 'D'
                    ) AS F GROUP BY  F.ID_LOJA
                    ORDER BY VERSAO";


            // Same connection handling as the other readers. TBC_FILIAL_INSERT is also the key for
            // the version this feed resumes from.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // The TBC_FILIAL branch also requires a TBC_PFJ row whose CODIGO_PFJ equals the
            // branch's CODIGO_FILIAL. The party, address and phone branches reach stores through
            // that same code match. If several stores point at the same ID_FILIAL_PFJ, one party
            // edit surfaces for each of them. GROUP BY then keeps one row per ID_LOJA with the
            // newest version: a store edit at 210 and a phone edit at 260 give VERSAO 260. The
            // store-integration branch needs INATIVO = 0 on the current row, so a change that
            // leaves it inactive reports nothing.
            return await connection.QueryAsync<TbcFilialChange>(_sqlLote + sqlChanges,
                new { idIntegracao = IntegracaoId.TBC_FILIAL_INSERT, _idBeltaro, _idMelravia });
        }




        /// <summary>
        /// Product changes, from the article, its SKUs, active article integrations, barcodes,
        /// variant values and merchandise category. All are reported per ID_ARTIGO.
        /// </summary>
        public async Task<IEnumerable<PrdProdutosChange>> GetStkPrdProdutosChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000)
        {
            // Articles are filtered only by tenant; the group filter lines are commented out.
            // ID_MELRAVIA in the output echoes the argument and does not narrow the rows.
            string sqlChanges = $@" SELECT  
                                                        TOP {topQuantityQuery} WITH TIES NEWID() AS ID_LOTE,  A.ID_ARTIGO, MAX(A.SYS_CHANGE_VERSION) AS VERSAO, @idIntegracao AS ID_INTEGRACAO, 
                                                        @_idBeltaro AS ID_BELTARO, @_idMelravia as ID_MELRAVIA
                                                   FROM(
		                                                    SELECT CT.ID_ARTIGO, SYS_CHANGE_VERSION
			                                                    FROM
				                                                    CHANGETABLE(CHANGES LX_PRD.PRD_ARTIGO, @Versao) AS CT
				                                                    INNER JOIN LX_PRD.PRD_ARTIGO (NOLOCK) AS ART ON ART.ID_ARTIGO = CT.ID_ARTIGO
			                                                    WHERE
				                                                    ART.ID_BELTARO = @_idBeltaro  
                                                                    --AND ART.ID_MELRAVIA_FILTRO = @_idMelravia
				                                                    AND (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL) 
				                                                    AND CT.SYS_CHANGE_OPERATION <> 'D'

	                                                    UNION
		                                                    SELECT ART.ID_ARTIGO, SYS_CHANGE_VERSION
			                                                    FROM
				                                                    CHANGETABLE(CHANGES LX_PRD.PRD_SKU_PRODUTO, @Versao) AS CT
				                                                    JOIN LX_PRD.PRD_SKU_PRODUTO AS SKU ON SKU.ID_SKU = CT.ID_SKU
				                                                    INNER JOIN LX_PRD.PRD_ARTIGO (NOLOCK) AS ART ON ART.ID_ARTIGO = SKU.ID_ARTIGO
			                                                    WHERE
				                                                    ART.ID_BELTARO = @_idBeltaro 
                                                                    --AND ART.ID_MELRAVIA_FILTRO = @_idMelravia
				                                                    AND (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL) 
				                                                    AND CT.SYS_CHANGE_OPERATION <> 'D'

	                                                    UNION
		                                                    SELECT ART.ID_ARTIGO, SYS_CHANGE_VERSION
				                                                    FROM
					                                                    CHANGETABLE(CHANGES LX_PRD.PRD_ARTIGO_INTEGRACAO, @Versao) AS CT
					                                                    JOIN LX_PRD.PRD_ARTIGO_INTEGRACAO AS INTEG ON INTEG.ID_ARTIGO_INTEGRACAO = CT.ID_ARTIGO_INTEGRACAO 
                                                                            AND INTEG.INATIVO = 0 
					                                                    INNER JOIN LX_PRD.PRD_ARTIGO (NOLOCK) AS ART ON ART.ID_ARTIGO = INTEG.ID_ARTIGO
			                                                    WHERE
				                                                    ART.ID_BELTARO = @_idBeltaro
                                                                    --AND ART.ID_MELRAVIA_FILTRO = @_idMelravia
				                                                    AND (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL) 
				                                                    AND CT.SYS_CHANGE_OPERATION <> 'D'

	                                                    UNION
		                                                    SELECT ART.ID_ARTIGO, SYS_CHANGE_VERSION
				                                                    FROM
					                                                    CHANGETABLE(CHANGES LX_PRD.PRD_SKU_CODIGO_BARRA, @Versao) AS CT
					                                                    JOIN LX_PRD.PRD_SKU_CODIGO_BARRA AS BARRA ON BARRA.ID_SKU_CODIGO_BARRA = CT.ID_SKU_CODIGO_BARRA 
					                                                    JOIN LX_PRD.PRD_SKU_PRODUTO AS SKU ON SKU.ID_BELTARO = BARRA.ID_BELTARO AND SKU.ID_SKU = BARRA.ID_SKU
					                                                    INNER JOIN LX_PRD.PRD_ARTIGO (NOLOCK) AS ART ON ART.ID_ARTIGO = SKU.ID_ARTIGO
			                                                    WHERE
				                                                    ART.ID_BELTARO = @_idBeltaro 
                                                                    --AND ART.ID_MELRAVIA_FILTRO = @_idMelravia
				                                                    AND (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL) 
				                                                    AND CT.SYS_CHANGE_OPERATION <> 'D'

	                                                    UNION
		                                                    SELECT ART.ID_ARTIGO, SYS_CHANGE_VERSION
				                                                    FROM 
					                                                    CHANGETABLE(CHANGES LX_PRD.PRD_ARTIGO_VARIANTE_VALOR, @Versao) AS CT
					                                                    JOIN LX_PRD.PRD_ARTIGO_VARIANTE_VALOR AS VARI ON VARI.ID_PRD_VARIANTE_VALOR = CT.ID_PRD_VARIANTE_VALOR
					                                                    INNER JOIN LX_PRD.PRD_ARTIGO (NOLOCK) AS ART ON ART.ID_ARTIGO = VARI.ID_ARTIGO 
                                                                            AND ART.ID_BELTARO = VARI.ID_BELTARO
			                                                    WHERE
				                                                    ART.ID_BELTARO = @_idBeltaro 
                                                                     --AND ART.ID_MELRAVIA_FILTRO = @_idMelravia
				                                                    AND (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL) 
				                                                    AND CT.SYS_CHANGE_OPERATION <> 'D'

	                                                    UNION
		                                                    SELECT ART.ID_ARTIGO, SYS_CHANGE_VERSION
				                                                    FROM 
					                                                    CHANGETABLE(CHANGES LX_PRD.PRD_MERCADOLOGICO, @Versao) AS CT
					                                                    JOIN LX_PRD.PRD_MERCADOLOGICO MERC ON MERC.ID_PRD_MERCADOLOGICO = CT.ID_PRD_MERCADOLOGICO
					                                                    INNER JOIN LX_PRD.PRD_ARTIGO (NOLOCK) AS ART ON ART.ID_BELTARO = MERC.ID_BELTARO 
                                                                            AND ART.ID_PRD_MERCADOLOGICO = MERC.ID_PRD_MERCADOLOGICO
			                                                    WHERE
				                                                    ART.ID_BELTARO = @_idBeltaro 
                                                                   --AND ART.ID_MELRAVIA_FILTRO = @_idMelravia
				                                                    AND (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL) 
				                                                    AND CT.SYS_CHANGE_OPERATION <> 'D'
                                                    ) AS A
                                                    GROUP BY A.ID_ARTIGO
                                                    ORDER BY VERSAO";

            // The connection is chosen by tenant only, matching the tenant-only filter above.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // A PRD_MERCADOLOGICO change reaches every article of _idBeltaro that uses that
            // category. One category edit at version 900 on a category used by 50 articles adds 50
            // rows, each at VERSAO 900 unless the article has a newer change. If that block sits
            // at the cutoff, WITH TIES returns it whole. The article-integration branch requires
            // INATIVO = 0 on the current row, so a change that leaves an integration inactive is
            // not reported.
            return await connection.QueryAsync<PrdProdutosChange>(_sqlLote + sqlChanges,
                new { idIntegracao = IntegracaoId.STK_PRODUTOS_ENVIO, _idBeltaro, _idMelravia });
        }

        /// <summary>
        /// Price changes per ID_SKU_PRECO. They come from the price row itself or from a
        /// price-table integration row being changed. In either case they require active
        /// price-table, article and store integrations.
        /// </summary>
        public async Task<IEnumerable<PrdSkuPrecoChange>> GetPrdSkuPrecoChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000)
        {
            // The first two branches also require the store to be in the requested group. The
            // third branch joins the article through the price row's own ID_ARTIGO, with no store
            // or group join, so its rows are limited by tenant only.
            string sqlChanges = $@" SELECT TOP {topQuantityQuery} WITH TIES NEWID() AS ID_LOTE, F.ID_SKU_PRECO, MAX(F.SYS_CHANGE_VERSION) AS VERSAO, @idIntegracao AS ID_INTEGRACAO, @_idBeltaro AS ID_BELTARO, @_idMelravia AS ID_MELRAVIA 
                FROM (
                SELECT PCT.ID_SKU_PRECO
                      ,PCT.SYS_CHANGE_VERSION 
                FROM CHANGETABLE(CHANGES LX_PRD.PRD_SKU_PRECO, @Versao) PCT 
                INNER JOIN LX_PRD.PRD_SKU_PRECO PC ON PC.ID_SKU_PRECO = PCT.ID_SKU_PRECO 
                INNER JOIN LX_PRD.PRD_TABELA_PRECO TP ON TP.ID_TAB_PRECO = PC.ID_TAB_PRECO 
                INNER JOIN  LX_PRD.PRD_TABELA_PRECO_INTEGRACAO IT ON IT.ID_TAB_PRECO = TP.ID_TAB_PRECO
                    AND IT.INATIVO = 0
                INNER JOIN LX_PRD.PRD_SKU_PRODUTO PD ON PD.ID_SKU = PC.ID_SKU 
	            INNER JOIN LX_PRD.PRD_ARTIGO_INTEGRACAO PRI ON  PD.ID_ARTIGO = PRI.ID_ARTIGO
                    AND PRI.INATIVO = 0
				INNER JOIN  LX_LJV.LJV_LOJA_INTEGRACAO LI ON LI.ID_LOJA = PC.ID_LOJA
                    AND LI.INATIVO = 0
				INNER JOIN LX_LJV.LJV_LOJA LOJA ON LOJA.ID_LOJA = PC.ID_LOJA AND  LOJA.ID_LOJA=  LI.ID_LOJA
                WHERE PC.ID_BELTARO = @_idBeltaro AND LOJA.ID_MELRAVIA = @_idMelravia
                AND PCT.SYS_CHANGE_OPERATION <> 'D' 
                AND (PCT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL) 

                UNION 
                SELECT PC.ID_SKU_PRECO
                      ,PCT.SYS_CHANGE_VERSION 
                FROM CHANGETABLE(CHANGES LX_PRD.PRD_TABELA_PRECO_INTEGRACAO, @Versao) AS PCT 
                INNER JOIN LX_PRD.PRD_TABELA_PRECO_INTEGRACAO I  ON I.ID_TABELA_PRECO_INTEGRACAO = PCT.ID_TABELA_PRECO_INTEGRACAO 
                    AND I.INATIVO = 0
                INNER JOIN LX_PRD.PRD_SKU_PRECO PC ON PC.ID_TAB_PRECO = I.ID_TAB_PRECO 
                INNER JOIN LX_PRD.PRD_SKU_PRODUTO PD ON PD.ID_SKU = PC.ID_SKU 
				INNER JOIN LX_PRD.PRD_ARTIGO_INTEGRACAO PRI ON  PD.ID_ARTIGO = PRI.ID_ARTIGO
                    AND PRI.INATIVO = 0
				INNER JOIN LX_LJV.LJV_LOJA_INTEGRACAO LI ON LI.ID_LOJA = PC.ID_LOJA
                    AND LI.INATIVO = 0
				INNER JOIN LX_LJV.LJV_LOJA LOJA ON LOJA.ID_LOJA = PC.ID_LOJA AND  LOJA.ID_LOJA=  LI.ID_LOJA
                WHERE PC.ID_BELTARO = @_idBeltaro  AND  LOJA.ID_MELRAVIA = @_idMelravia
                AND PCT.SYS_CHANGE_OPERATION <> 'D' 
                AND (PCT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL) 

                UNION 
                SELECT PCT.ID_SKU_PRECO
                      ,PCT.SYS_CHANGE_VERSION 
                FROM CHANGETABLE(CHANGES LX_PRD.PRD_SKU_PRECO, @Versao) PCT 
                INNER JOIN LX_PRD.PRD_SKU_PRECO PC ON PC.ID_SKU_PRECO = PCT.ID_SKU_PRECO 
                INNER JOIN LX_PRD.PRD_TABELA_PRECO TP ON TP.ID_TAB_PRECO = PC.ID_TAB_PRECO 
                INNER JOIN  LX_PRD.PRD_TABELA_PRECO_INTEGRACAO IT ON IT.ID_TAB_PRECO = TP.ID_TAB_PRECO
                    AND IT.INATIVO = 0
				INNER JOIN  LX_LJV.LJV_LOJA_INTEGRACAO LI ON LI.ID_LOJA = PC.ID_LOJA
                    AND LI.INATIVO = 0
				INNER JOIN LX_PRD.PRD_ARTIGO_INTEGRACAO PRI ON  PC.ID_ARTIGO = PRI.ID_ARTIGO
                    AND PRI.INATIVO = 0
                WHERE PC.ID_BELTARO = @_idBeltaro 
                AND PCT.SYS_CHANGE_OPERATION <> 'D' 
                AND (PCT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL) 

                ) F GROUP BY F.ID_SKU_PRECO
                ORDER BY VERSAO";

            // PRD_SKU_PRECO_UPSERT is the key for both the prefix's version lookup and the rows
            // returned.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // A change to a PRD_TABELA_PRECO_INTEGRACAO row is reported for every price row in
            // that table that passes the article and store checks. A table with 2,000 such prices
            // yields 2,000 rows at one version, and WITH TIES keeps them together at the cutoff.
            // GROUP BY merges one ID_SKU_PRECO found by several branches into a single row. If
            // branches one and three both match it at 480, one row with VERSAO 480 results.
            return await connection.QueryAsync<PrdSkuPrecoChange>(_sqlLote + sqlChanges,
                new { idIntegracao = IntegracaoId.PRD_SKU_PRECO_UPSERT, _idBeltaro, _idMelravia });
        }

        /// <summary>
        /// Inventory adjustment changes, kept only while LX_STATUS_INVENTARIO is 4 at query time. A
        /// change made in another status is skipped, and is seen only if a later change occurs in
        /// status 4.
        /// </summary>
        public async Task<IEnumerable<StkRomaneioAjusteChange>> GetStkRomaneioAjusteChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000)
        {
            // Filtered by tenant only. The group id is echoed in the output but not used to
            // filter.
            string sqlChanges = $@" SELECT TOP {topQuantityQuery} WITH TIES NEWID() AS ID_LOTE, F.ID_STK_ROMANEIO, MAX(F.SYS_CHANGE_VERSION) AS VERSAO, @idIntegracao AS ID_INTEGRACAO, @_idBeltaro AS ID_BELTARO, @_idMelravia AS ID_MELRAVIA 
                FROM (
                SELECT PCT.ID_STK_ROMANEIO
                      ,PCT.SYS_CHANGE_VERSION 
                FROM CHANGETABLE(CHANGES LX_STK.STK_ROMANEIO_AJUSTE, @Versao) PCT 
                INNER JOIN LX_STK.STK_ROMANEIO_AJUSTE PC ON PC.ID_STK_ROMANEIO = PCT.ID_STK_ROMANEIO 
                WHERE PC.ID_BELTARO = @_idBeltaro 
                AND PCT.SYS_CHANGE_OPERATION <> 'D' 
                AND (PCT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR PCT.SYS_CHANGE_CONTEXT IS NULL) 
                AND PC.LX_STATUS_INVENTARIO = 4 
                ) F GROUP BY F.ID_STK_ROMANEIO
                ORDER BY VERSAO";

            // The adjustment row is joined on ID_STK_ROMANEIO and supplies every filter: its
            // ID_BELTARO and its current LX_STATUS_INVENTARIO. Both are read as they stand when
            // the query runs, not as they were when the change was made.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // STK_ROMANEIO_AJUSTE_UPSERT keeps this version apart from the transfer feeds. Suppose
            // an adjustment is edited at 700 in another status and then set to 4 at 750. A read
            // taken between the two skips it. A read after 750 returns it once, with VERSAO 750.
            return await connection.QueryAsync<StkRomaneioAjusteChange>(_sqlLote + sqlChanges,
                new { idIntegracao = IntegracaoId.STK_ROMANEIO_AJUSTE_UPSERT, _idBeltaro, _idMelravia });
        }

        /// <summary>
        /// Stock balance changes per ID_STK_SALDO_SKU. They are raised by the balance row itself,
        /// by an article integration becoming active or changing, or by a store integration
        /// becoming active or changing.
        /// </summary>
        public async Task<IEnumerable<StkEstoqueChange>> GetStkEstoqueChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000)
        {
            // Only the first branch filters by group. The other two reach balances through article
            // or store integrations and filter by tenant only. When an integration row changes,
            // one row is produced for every balance it covers.
            string sqlChanges = $@" SELECT TOP {topQuantityQuery} WITH TIES NEWID() AS ID_LOTE, A.ID_STK_SALDO_SKU, MAX(A.SYS_CHANGE_VERSION) AS VERSAO, @idIntegracao      AS ID_INTEGRACAO
                            ,@_idBeltaro           AS ID_BELTARO, @_idMelravia         AS ID_MELRAVIA 
                            FROM(		
					
					                SELECT SD.ID_STK_SALDO_SKU, SYS_CHANGE_VERSION
					                FROM 
						                CHANGETABLE(CHANGES LX_STK.STK_SALDO_SKU, @Versao) AS SDC
						                JOIN LX_STK.STK_SALDO_SKU 	AS	SD ON SD.ID_STK_SALDO_SKU	= SDC.ID_STK_SALDO_SKU	
						                INNER JOIN LX_STK.STK_DEPOSITO	(NOLOCK) AS	DP ON DP.ID_STK_DEPOSITO	= SD.ID_STK_DEPOSITO
						                INNER JOIN LX_LJV.LJV_LOJA  (NOLOCK) AS LJ ON LJ.ID_LOJA = 	DP.ID_LOJA
						                INNER JOIN LX_PRD.PRD_SKU_PRODUTO (NOLOCK) AS PD ON PD.ID_SKU = SD.ID_SKU 
                                        INNER JOIN LX_LJV.LJV_LOJA_INTEGRACAO (NOLOCK) AS INTLOJA ON INTLOJA.ID_LOJA = LJ.ID_LOJA
                                            AND INTLOJA.INATIVO = 0
					                WHERE PD.ID_BELTARO = @_idBeltaro  AND LJ.ID_MELRAVIA = @_idMelravia 
					                  AND SDC.SYS_CHANGE_OPERATION <> 'D'
                                      AND (SDC.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR SDC.SYS_CHANGE_CONTEXT IS NULL) 

				                UNION
					                SELECT SD.ID_STK_SALDO_SKU, SYS_CHANGE_VERSION
					                FROM
						                CHANGETABLE(CHANGES LX_PRD.PRD_ARTIGO_INTEGRACAO, @Versao) AS CT
					                    JOIN LX_PRD.PRD_ARTIGO_INTEGRACAO AS INTEG ON INTEG.ID_ARTIGO_INTEGRACAO = CT.ID_ARTIGO_INTEGRACAO 
                                            AND INTEG.INATIVO = 0
						                INNER JOIN LX_PRD.PRD_SKU_PRODUTO (NOLOCK) AS PD ON PD.ID_ARTIGO = INTEG.ID_ARTIGO             
						                INNER JOIN LX_STK.STK_SALDO_SKU (NOLOCK) AS	SD ON SD.ID_SKU	= PD.ID_SKU AND SD.ID_BELTARO = PD.ID_BELTARO	
                                        INNER JOIN LX_STK.STK_DEPOSITO	(NOLOCK) AS	DP ON DP.ID_STK_DEPOSITO = SD.ID_STK_DEPOSITO
						                INNER JOIN LX_LJV.LJV_LOJA  (NOLOCK) AS LJ ON LJ.ID_LOJA = 	DP.ID_LOJA
						                INNER JOIN LX_LJV.LJV_LOJA_INTEGRACAO (NOLOCK) AS INTLOJA ON INTLOJA.ID_LOJA = LJ.ID_LOJA
                                            AND INTLOJA.INATIVO = 0
			                        WHERE
						                SD.ID_BELTARO = @_idBeltaro 
				                        AND CT.SYS_CHANGE_OPERATION <> 'D'
                                        AND (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL) 


				                UNION
					                SELECT SD.ID_STK_SALDO_SKU, SYS_CHANGE_VERSION
					                FROM
						                CHANGETABLE(CHANGES LX_LJV.LJV_LOJA_INTEGRACAO, @Versao) AS CT
					                    JOIN LX_LJV.LJV_LOJA_INTEGRACAO AS INTEG ON INTEG.ID_LOJA_INTEGRACAO = CT.ID_LOJA_INTEGRACAO 
                                            AND INTEG.INATIVO = 0
						                INNER JOIN LX_STK.STK_DEPOSITO	(NOLOCK) AS	DP ON DP.ID_LOJA = INTEG.ID_LOJA
						                INNER JOIN LX_STK.STK_SALDO_SKU (NOLOCK) AS	SD ON SD.ID_STK_DEPOSITO	= DP.ID_STK_DEPOSITO 	
			                        WHERE
						                SD.ID_BELTARO = @_idBeltaro 
				                        AND CT.SYS_CHANGE_OPERATION <> 'D'
                               AND (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL) 

                            ) AS A
                            GROUP BY A.ID_STK_SALDO_SKU
                            ORDER BY VERSAO";

            // One connection per call, disposed when the method returns.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // Each integration join carries INATIVO = 0, so a change that sets an article or store
            // integration inactive raises nothing. Activating an article integration for an
            // article with 3 SKUs, whose balances sit in 4 deposits, reports 12 ID_STK_SALDO_SKU
            // rows at that change's version. A balance change in the first branch also needs the
            // store to have an active integration row.
            return await connection.QueryAsync<StkEstoqueChange>(_sqlLote + sqlChanges,
                new { idIntegracao = IntegracaoId.STK_ESTOQUE_UPSERT, _idBeltaro, _idMelravia });
        }

        /// <summary>
        /// Records a batch in LOTE_INTEGRACAO with TIPO_INTEGRACAO 1. That is the type the _sqlLote
        /// prefix reads back. The VERSAO stored here becomes the starting point for the next query
        /// with the same integration id, tenant and group.
        /// </summary>
        public async Task InsertLoteIntegracao(LoteIntegracao loteIntegracao, int _idBeltaro)
        {
            // The connection is opened for this single INSERT and disposed on return. No explicit
            // transaction is opened here. The prefix takes MAX(VERSAO), so inserting 900 makes the
            // next read with the same ID_INTEGRACAO, ID_BELTARO and ID_MELRAVIA start above 900. A
            // lower VERSAO inserted afterwards does not move that start back.
            using var cn = _connectionFactory.Connection(_idBeltaro);

            // Status 7, one item and zero errors are fixed, and the date is taken from the
            // database server. The column is ID_GPCON while the parameter is @ID_MELRAVIA, so the
            // model property must be named ID_MELRAVIA.
            string sql = @"INSERT INTO LOTE_INTEGRACAO 
                                            (ID_LOTE, STATUS, DATA_CADASTRO, ID_INTEGRACAO, TIPO_INTEGRACAO, TOTAL_ITENS, ITENS_COM_ERRO, ID_BELTARO, ID_GPCON, VERSAO)
                                       VALUES
                                            (@ID_LOTE, 7, GETDATE(), @ID_INTEGRACAO, 1, 1, 0, @ID_BELTARO, @ID_MELRAVIA, @VERSAO)";
            // Parameters bind by name from the LoteIntegracao properties: ID_LOTE, ID_INTEGRACAO,
            // ID_BELTARO, ID_MELRAVIA and VERSAO.
            await cn.ExecuteAsync(sql, loteIntegracao);

        }

        /// <summary>
        /// Inbound fiscal notes whose NFe status is in statusPermitidos. Dapper expands the list
        /// into an IN clause. The query is ungrouped, so each tracked change is one row, and the
        /// filter is by tenant only.
        /// </summary>
        public async Task<IEnumerable<NotaFiscalEntradaChange>> GetNotaFiscalEntradaChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000, List<int> statusPermitidos = null)
        {
            // Unlike the grouped readers, TOP takes a bound parameter here, so topQuantityQuery
            // must be in the parameter object.
            var script = $@" SELECT TOP (@topQuantityQuery) WITH TIES
			         NEWID()						AS ID_LOTE
			        ,NFE.ID_NOTA_FISCAL_ENTRADA     AS ID_NOTA_FISCAL_ENTRADA
			        ,SYS_CHANGE_VERSION				AS VERSAO
			        ,@idIntegracao					AS ID_INTEGRACAO
			        ,@_idBeltaro						AS ID_BELTARO
			        ,@_idMelravia						AS ID_MELRAVIA  
                FROM
			        CHANGETABLE(CHANGES LX_LNF.LNF_NOTA_FISCAL_ENTRADA, @Versao) N_Entrada
			        INNER JOIN LX_LNF.LNF_NOTA_FISCAL_ENTRADA NFE ON NFE.ID_NOTA_FISCAL_ENTRADA = N_entrada.ID_NOTA_FISCAL_ENTRADA
                WHERE 
			        NFE.ID_BELTARO = @_idBeltaro
                    AND NFE.LX_STATUS_NFE IN @statusPermitidos
                    AND N_Entrada.SYS_CHANGE_OPERATION <> 'D'
                    AND (N_Entrada.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR N_Entrada.SYS_CHANGE_CONTEXT IS NULL)
                    ORDER BY VERSAO";

            // Only changes to LNF_NOTA_FISCAL_ENTRADA itself are tracked, so edits made only to a
            // note's items do not appear here. The status test reads the note's current
            // LX_STATUS_NFE. A note whose status moved into the list is reported with the version
            // of that change, and one that left the list is not.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // statusPermitidos goes into the parameter object as received, with null as the
            // method's default. Dapper expands a list of two statuses into two parameters inside
            // IN. LNF_ENTRADA is a different key from LNF_ENTRADA_CONSUMIVEL, so the general and
            // consumable feeds advance separately over the same note table.
            return await connection.QueryAsync<NotaFiscalEntradaChange>(_sqlLote + script,
                new { idIntegracao = IntegracaoId.LNF_ENTRADA, _idBeltaro, _idMelravia, topQuantityQuery, statusPermitidos });
        }

        /// <summary>
        /// Outbound fiscal notes. The rules are the same as for inbound: status list, tenant-only
        /// filter, one row per change.
        /// </summary>
        public async Task<IEnumerable<NotaFiscalSaidaChange>> GetNotaFiscalSaidaChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000, List<int> statusPermitidos = null)
        {
            // The query has the same shape as the inbound one and takes its rows from
            // LNF_NOTA_FISCAL_SAIDA. _idMelravia is only echoed in the output. The status list and
            // the tenant decide which notes qualify, and the outbound note's current LX_STATUS_NFE
            // is checked when the query runs.
            var script = $@" SELECT TOP (@topQuantityQuery) WITH TIES
                     NEWID()						AS ID_LOTE
			        ,NFS.ID_NOTA_FISCAL_SAIDA       AS ID_NOTA_FISCAL_SAIDA
			        ,SYS_CHANGE_VERSION				AS VERSAO
			        ,@idIntegracao					AS ID_INTEGRACAO
			        ,@_idBeltaro						AS ID_BELTARO
			        ,@_idMelravia						AS ID_MELRAVIA 
                FROM
			        CHANGETABLE(CHANGES LX_LNF.LNF_NOTA_FISCAL_SAIDA, @Versao) N_Saida
			        INNER JOIN LX_LNF.LNF_NOTA_FISCAL_SAIDA NFS ON NFS.ID_NOTA_FISCAL_SAIDA = N_Saida.ID_NOTA_FISCAL_SAIDA
                WHERE 
			        NFS.ID_BELTARO = @_idBeltaro
                    AND NFS.LX_STATUS_NFE IN @statusPermitidos
                    AND N_Saida.SYS_CHANGE_OPERATION <> 'D'
                    AND (N_Saida.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR N_Saida.SYS_CHANGE_CONTEXT IS NULL)
                    ORDER BY VERSAO";

            // A connection per call, chosen by _idBeltaro and disposed on return, as in the
            // inbound reader.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // LNF_SAIDA keys this feed's version separately from LNF_SAIDA_CONSUMIVEL, even though
            // both read LNF_NOTA_FISCAL_SAIDA changes. topQuantityQuery and statusPermitidos must
            // both be present, because the script binds them.
            return await connection.QueryAsync<NotaFiscalSaidaChange>(_sqlLote + script,
                new { idIntegracao = IntegracaoId.LNF_SAIDA, _idBeltaro, _idMelravia, topQuantityQuery, statusPermitidos });
        }

        public async Task<IEnumerable<CrmClientesUxToErpChange>> GetCrmClientesUxToErpChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000, List<int> statusPermitidos = null)
        {
            // The NULL-context test is the only thing that sets this query apart from
            // GetCrmClientesChange. A NULL-context change at version 510 passes only if 510
            // exceeds @VERSAO. The address, phone and electronic-address branches join the party
            // on both ID_CRM_PFJ and ID_BELTARO, so a child row that points at a party row with a
            // different ID_BELTARO is not matched.
            var script = $@"	SELECT TOP {topQuantityQuery} WITH TIES NEWID() AS ID_LOTE,  A.ID_CRM_PFJ, MAX(A.SYS_CHANGE_VERSION) AS VERSAO, @idIntegracao      AS ID_INTEGRACAO
                            ,@_idBeltaro           AS ID_BELTARO, @_idMelravia         AS ID_MELRAVIA 
                            FROM(
								SELECT CRM.ID_CRM_PFJ, CRM.SYS_CHANGE_VERSION
								    FROM  CHANGETABLE(CHANGES LX_CRM.CRM_PFJ, @Versao) CRM 
								JOIN LX_CRM.CRM_PFJ PFJ ON PFJ.ID_CRM_PFJ = CRM.ID_CRM_PFJ 
								    WHERE PFJ.ID_BELTARO = @_idBeltaro 
									AND CRM.SYS_CHANGE_OPERATION <> 'D' 
									AND (CRM.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR (CRM.SYS_CHANGE_CONTEXT IS NULL AND CRM.SYS_CHANGE_VERSION > @VERSAO) ) 
							UNION
								SELECT PFJ.ID_CRM_PFJ, CRM.SYS_CHANGE_VERSION
									FROM  CHANGETABLE(CHANGES LX_CRM.CRM_PFJ_ENDERECO, @Versao) CRM 
								JOIN LX_CRM.CRM_PFJ_ENDERECO EN ON EN.ID_ENDERECO = CRM.ID_ENDERECO 
								INNER JOIN LX_CRM.CRM_PFJ PFJ ON PFJ.ID_CRM_PFJ = EN.ID_CRM_PFJ AND PFJ.ID_BELTARO = EN.ID_BELTARO 
									WHERE PFJ.ID_BELTARO = @_idBeltaro 
									AND CRM.SYS_CHANGE_OPERATION <> 'D' 
									AND (CRM.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR (CRM.SYS_CHANGE_CONTEXT IS NULL AND CRM.SYS_CHANGE_VERSION > @VERSAO) ) 

							UNION
								SELECT PFJ.ID_CRM_PFJ, CRM.SYS_CHANGE_VERSION
									FROM  CHANGETABLE(CHANGES LX_CRM.CRM_PFJ_TELEFONE, @Versao) CRM 
								JOIN LX_CRM.CRM_PFJ_TELEFONE TEL ON TEL.ID_PFJ_TELEFONE = CRM.ID_PFJ_TELEFONE 
								INNER JOIN LX_CRM.CRM_PFJ PFJ ON PFJ.ID_CRM_PFJ = TEL.ID_CRM_PFJ AND PFJ.ID_BELTARO = TEL.ID_BELTARO 
									WHERE PFJ.ID_BELTARO = @_idBeltaro 
									AND CRM.SYS_CHANGE_OPERATION <> 'D' 
									AND (CRM.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR (CRM.SYS_CHANGE_CONTEXT IS NULL AND CRM.SYS_CHANGE_VERSION > @VERSAO) ) 

							UNION
								SELECT PFJ.ID_CRM_PFJ, CRM.SYS_CHANGE_VERSION
									FROM  CHANGETABLE(CHANGES LX_CRM.CRM_PFJ_END_ELETRONICO, @Versao) CRM 
								JOIN LX_CRM.CRM_PFJ_END_ELETRONICO EMAIL ON EMAIL.ID_PFJ_END_ELETRONICO = CRM.ID_PFJ_END_ELETRONICO 
								INNER JOIN LX_CRM.CRM_PFJ PFJ ON PFJ.ID_CRM_PFJ = EMAIL.ID_CRM_PFJ AND PFJ.ID_BELTARO = EMAIL.ID_BELTARO 
									WHERE PFJ.ID_BELTARO = @_idBeltaro 
									AND CRM.SYS_CHANGE_OPERATION <> 'D' 
									AND (CRM.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR (CRM.SYS_CHANGE_CONTEXT IS NULL AND CRM.SYS_CHANGE_VERSION > @VERSAO) ) 

					) AS A
					GROUP BY A.ID_CRM_PFJ
					ORDER BY VERSAO";

            // Shares IntegracaoId.CRM_CLIENTE with GetCrmClientesChange. A batch recorded for
            // either one moves the starting version for both.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // Dapper fills CrmClientesUxToErpChange by matching the column names ID_LOTE,
            // ID_CRM_PFJ, VERSAO, ID_INTEGRACAO, ID_BELTARO and ID_MELRAVIA. Each customer arrives
            // once, because of the GROUP BY.
            return await connection.QueryAsync<CrmClientesUxToErpChange>(_sqlLote + script,
                 new { idIntegracao = IntegracaoId.CRM_CLIENTE, _idBeltaro, _idMelravia });
        }

        /// <summary>
        /// Same four customer sources as GetCrmClientesUxToErpChange. Here a NULL context is
        /// accepted at any version returned by CHANGETABLE. statusPermitidos is accepted but not
        /// used by the query.
        /// </summary>
        public async Task<IEnumerable<CrmClientesChange>> GetCrmClientesChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000, List<int> statusPermitidos = null)
        {
            // Suppose a customer's phone changed at 830 and the customer row at 845. The UNION
            // brings both in, and GROUP BY returns the customer once with VERSAO 845. TOP applies
            // after that grouping and keeps the lowest versions first.
            var script = $@"	SELECT TOP {topQuantityQuery} WITH TIES NEWID() AS ID_LOTE,  A.ID_CRM_PFJ, MAX(A.SYS_CHANGE_VERSION) AS VERSAO, @idIntegracao      AS ID_INTEGRACAO
                            ,@_idBeltaro           AS ID_BELTARO, @_idMelravia         AS ID_MELRAVIA 
                            FROM(
								SELECT CRM.ID_CRM_PFJ, CRM.SYS_CHANGE_VERSION
								    FROM  CHANGETABLE(CHANGES LX_CRM.CRM_PFJ, @Versao) CRM 
								JOIN LX_CRM.CRM_PFJ PFJ ON PFJ.ID_CRM_PFJ = CRM.ID_CRM_PFJ 
								    WHERE PFJ.ID_BELTARO = @_idBeltaro 
									AND CRM.SYS_CHANGE_OPERATION <> 'D' 
									AND (CRM.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CRM.SYS_CHANGE_CONTEXT IS NULL) 
							UNION
								SELECT PFJ.ID_CRM_PFJ, CRM.SYS_CHANGE_VERSION
									FROM  CHANGETABLE(CHANGES LX_CRM.CRM_PFJ_ENDERECO, @Versao) CRM 
								JOIN LX_CRM.CRM_PFJ_ENDERECO EN ON EN.ID_ENDERECO = CRM.ID_ENDERECO 
								INNER JOIN LX_CRM.CRM_PFJ PFJ ON PFJ.ID_CRM_PFJ = EN.ID_CRM_PFJ AND PFJ.ID_BELTARO = EN.ID_BELTARO 
									WHERE PFJ.ID_BELTARO = @_idBeltaro 
									AND CRM.SYS_CHANGE_OPERATION <> 'D' 
									AND (CRM.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CRM.SYS_CHANGE_CONTEXT IS NULL) 

							UNION
								SELECT PFJ.ID_CRM_PFJ, CRM.SYS_CHANGE_VERSION
									FROM  CHANGETABLE(CHANGES LX_CRM.CRM_PFJ_TELEFONE, @Versao) CRM 
								JOIN LX_CRM.CRM_PFJ_TELEFONE TEL ON TEL.ID_PFJ_TELEFONE = CRM.ID_PFJ_TELEFONE 
								INNER JOIN LX_CRM.CRM_PFJ PFJ ON PFJ.ID_CRM_PFJ = TEL.ID_CRM_PFJ AND PFJ.ID_BELTARO = TEL.ID_BELTARO 
									WHERE PFJ.ID_BELTARO = @_idBeltaro 
									AND CRM.SYS_CHANGE_OPERATION <> 'D' 
									AND (CRM.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CRM.SYS_CHANGE_CONTEXT IS NULL) 

							UNION
								SELECT PFJ.ID_CRM_PFJ, CRM.SYS_CHANGE_VERSION
									FROM  CHANGETABLE(CHANGES LX_CRM.CRM_PFJ_END_ELETRONICO, @Versao) CRM 
								JOIN LX_CRM.CRM_PFJ_END_ELETRONICO EMAIL ON EMAIL.ID_PFJ_END_ELETRONICO = CRM.ID_PFJ_END_ELETRONICO 
								INNER JOIN LX_CRM.CRM_PFJ PFJ ON PFJ.ID_CRM_PFJ = EMAIL.ID_CRM_PFJ AND PFJ.ID_BELTARO = EMAIL.ID_BELTARO 
									WHERE PFJ.ID_BELTARO = @_idBeltaro 
									AND CRM.SYS_CHANGE_OPERATION <> 'D' 
									AND (CRM.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CRM.SYS_CHANGE_CONTEXT IS NULL) 

					) AS A
					GROUP BY A.ID_CRM_PFJ
					ORDER BY VERSAO";

            // A connection per call, chosen by _idBeltaro, with no filter on _idMelravia in the
            // SQL.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // The key is the same CRM_CLIENTE used by GetCrmClientesUxToErpChange, so both readers
            // look up the same version row. The columns returned are the same set, mapped here to
            // CrmClientesChange.
            return await connection.QueryAsync<CrmClientesChange>(_sqlLote + script,
                 new { idIntegracao = IntegracaoId.CRM_CLIENTE, _idBeltaro, _idMelravia });
        }

        /// <summary>
        /// Inbound notes with at least one item whose purpose is listed in
        /// LDC_FINALIDADE_CONSUMO_INTEGRACAO, and with LX_STATUS_RECEBIMENTO 3. The item join
        /// repeats a note per matching item, so GROUP BY folds them back to one row with the newest
        /// version.
        /// </summary>
        public async Task<IEnumerable<NotaFiscalEntradaChange>> GetNotaFiscalEntradaConsumivel(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000)
        {
            // The inner query lists one row per matching item, and GROUP BY folds them. A note
            // with 3 items whose purpose is in LDC_FINALIDADE_CONSUMO_INTEGRACAO, changed at 410,
            // gives 3 inner rows and one output row with VERSAO 410. TOP is bound through
            // @topQuantityQuery and applies after the grouping. A note with no qualifying item
            // never appears, because every join is inner.
            var script = $@" SELECT TOP (@topQuantityQuery) WITH TIES
			         NEWID()						AS ID_LOTE
			        ,CT.ID_NOTA_FISCAL_ENTRADA      AS ID_NOTA_FISCAL_ENTRADA
			        ,MAX(CT.SYS_CHANGE_VERSION)		AS VERSAO
			        ,@idIntegracao					AS ID_INTEGRACAO
			        ,@_idBeltaro						AS ID_BELTARO
			        ,@_idMelravia						AS ID_MELRAVIA  
                FROM
                    (
                        SELECT CT.ID_NOTA_FISCAL_ENTRADA, SYS_CHANGE_VERSION
                        FROM
	                        CHANGETABLE (CHANGES LX_LNF.LNF_NOTA_FISCAL_ENTRADA, @Versao) CT
	                        JOIN LX_LNF.LNF_NOTA_FISCAL_ENTRADA NF ON CT.ID_NOTA_FISCAL_ENTRADA = NF.ID_NOTA_FISCAL_ENTRADA
	                        JOIN LX_LNF.LNF_NOTA_FISCAL_ITEM_ENTRADA ITEM ON CT.ID_NOTA_FISCAL_ENTRADA = ITEM.ID_NOTA_FISCAL_ENTRADA
                            JOIN LX_LDC.LDC_FINALIDADE_CONSUMO_INTEGRACAO FIN_INT ON ITEM.ID_FINALIDADE_ITEM = FIN_INT.ID_FINALIDADE
                        WHERE 
			                NF.ID_BELTARO = @_idBeltaro
                            AND NF.LX_STATUS_RECEBIMENTO = 3
                            AND CT.SYS_CHANGE_OPERATION <> 'D'
                            AND (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL)
                    ) CT 
                GROUP BY CT.ID_NOTA_FISCAL_ENTRADA
                ORDER BY VERSAO";

            // The receipt status and the item purposes are read as they stand when the query runs.
            // A change made while LX_STATUS_RECEBIMENTO was not 3 still appears if the note is at
            // 3 by the time of the read.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // LNF_ENTRADA_CONSUMIVEL keys this feed's version apart from the general inbound feed.
            // topQuantityQuery is bound because the script uses TOP (@topQuantityQuery).
            return await connection.QueryAsync<NotaFiscalEntradaChange>(_sqlLote + script,
                new { idIntegracao = IntegracaoId.LNF_ENTRADA_CONSUMIVEL, _idBeltaro, _idMelravia, topQuantityQuery });
        }

        /// <summary>
        /// Outbound counterpart of GetNotaFiscalEntradaConsumivel. It applies no receipt-status
        /// condition, only the consumption-purpose join and the tenant.
        /// </summary>
        public async Task<IEnumerable<NotaFiscalSaidaChange>> GetNotaFiscalSaidaConsumivel(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000)
        {
            // The query works like the inbound consumable query, but it has no status condition.
            // Any tracked, non-delete change to an outbound note of _idBeltaro that has at least
            // one item in the consumption-purpose list qualifies. Two items of that kind under one
            // change at 520 give one row with VERSAO 520.
            var script = $@" SELECT TOP (@topQuantityQuery) WITH TIES
			         NEWID()						AS ID_LOTE
			        ,CT.ID_NOTA_FISCAL_SAIDA        AS ID_NOTA_FISCAL_SAIDA
			        ,MAX(CT.SYS_CHANGE_VERSION)		AS VERSAO
			        ,@idIntegracao					AS ID_INTEGRACAO
			        ,@_idBeltaro						AS ID_BELTARO
			        ,@_idMelravia						AS ID_MELRAVIA  
                FROM
                    (
                        SELECT CT.ID_NOTA_FISCAL_SAIDA, SYS_CHANGE_VERSION
                        FROM
	                        CHANGETABLE (CHANGES LX_LNF.LNF_NOTA_FISCAL_SAIDA, @Versao) CT
	                        JOIN LX_LNF.LNF_NOTA_FISCAL_SAIDA NF ON CT.ID_NOTA_FISCAL_SAIDA = NF.ID_NOTA_FISCAL_SAIDA
	                        JOIN LX_LNF.LNF_NOTA_FISCAL_ITEM_SAIDA ITEM ON CT.ID_NOTA_FISCAL_SAIDA = ITEM.ID_NOTA_FISCAL_SAIDA
                            JOIN LX_LDC.LDC_FINALIDADE_CONSUMO_INTEGRACAO FIN_INT ON ITEM.ID_FINALIDADE_ITEM = FIN_INT.ID_FINALIDADE
                        WHERE 
			                NF.ID_BELTARO = @_idBeltaro
                            AND CT.SYS_CHANGE_OPERATION <> 'D'
                            AND (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL)
                    ) CT 
                GROUP BY CT.ID_NOTA_FISCAL_SAIDA
                ORDER BY VERSAO";

            // A connection per call, chosen by _idBeltaro and disposed on return.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // The key is LNF_SAIDA_CONSUMIVEL, and topQuantityQuery is bound for the TOP clause,
            // as in the inbound consumable reader.
            return await connection.QueryAsync<NotaFiscalSaidaChange>(_sqlLote + script,
                new { idIntegracao = IntegracaoId.LNF_SAIDA_CONSUMIVEL, _idBeltaro, _idMelravia, topQuantityQuery });
        }
        /// <summary>
        /// Cash-register control changes. They are kept when the control row is in the tenant and
        /// its store is in the requested group. The query is ungrouped, so each tracked change is
        /// one row.
        /// </summary>
        public async Task<IEnumerable<LjvCaixaCtrlChange>> GetLjvCaixaCtrlChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000)
        {
            // @VERSAO here is the variable declared by the _sqlLote prefix, the same one the other
            // queries write as @Versao.
            string sqlChanges = $@"  SELECT TOP (@topQuantityQuery) WITH TIES
                    NEWID() AS ID_LOTE, CT.ID_CAIXA_CTRL, SYS_CHANGE_VERSION AS VERSAO, @idIntegracao AS ID_INTEGRACAO, 
                    @_idBeltaro AS ID_BELTARO, @_idMelravia AS ID_MELRAVIA 
                FROM
	                CHANGETABLE (CHANGES LX_LJV.LJV_CAIXA_CTRL, @VERSAO) CT
	                JOIN LX_LJV.LJV_CAIXA_CTRL LCC ON CT.ID_CAIXA_CTRL = LCC.ID_CAIXA_CTRL
	                JOIN LX_LJV.LJV_CTRL LC ON LCC.ID_CONTROLE = LC.ID_CONTROLE
	                JOIN LX_LJV.LJV_LOJA LOJA ON LC.ID_LOJA = LOJA.ID_LOJA
                WHERE 
	                LCC.ID_BELTARO = @_idBeltaro AND LOJA.ID_MELRAVIA = @_idMelravia
                    AND CT.SYS_CHANGE_OPERATION <> 'D' 
                    AND (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL)
                    ORDER BY VERSAO";

            // The control row LCC supplies the _idBeltaro test. _idMelravia is checked on the
            // store reached through LJV_CTRL, so a control row whose store link is missing is
            // dropped by the inner joins.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // LJV_CAIXA_CTRL keys this feed's version. topQuantityQuery is bound because TOP uses
            // @topQuantityQuery, and WITH TIES keeps changes that share the cutoff version
            // together.
            return await connection.QueryAsync<LjvCaixaCtrlChange>(_sqlLote + sqlChanges,
                new { idIntegracao = IntegracaoId.LJV_CAIXA_CTRL, _idBeltaro, _idMelravia, topQuantityQuery });
        }

        /// <summary>
        /// Cash-register entry changes. The group is found through control, store-control and
        /// store, and the result is one row per tracked change.
        /// </summary>
        public async Task<IEnumerable<LjvCaixaLancamentoChange>> GetLjvCaixaLancamentoChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000)
        {
            // Only LJV_CAIXA_LANCAMENTO changes are tracked. A change to the register control row
            // or the store alone produces no entry rows here. The entry reaches _idBeltaro and
            // _idMelravia through its control row, LJV_CTRL and the store.
            string sqlChanges = $@"  SELECT TOP (@topQuantityQuery) WITH TIES
                    NEWID() AS ID_LOTE, CT.ID_CAIXA_LANCAMENTO, SYS_CHANGE_VERSION AS VERSAO, @idIntegracao AS ID_INTEGRACAO, 
                    @_idBeltaro AS ID_BELTARO, @_idMelravia AS ID_MELRAVIA 
                FROM
	                CHANGETABLE (CHANGES LX_LJV.LJV_CAIXA_LANCAMENTO, @VERSAO) CT
					JOIN LX_LJV.LJV_CAIXA_LANCAMENTO LCL ON CT.ID_CAIXA_LANCAMENTO = LCL.ID_CAIXA_LANCAMENTO
	                JOIN LX_LJV.LJV_CAIXA_CTRL LCC ON LCL.ID_CAIXA_CTRL = LCC.ID_CAIXA_CTRL
	                JOIN LX_LJV.LJV_CTRL LC ON LCC.ID_CONTROLE = LC.ID_CONTROLE
	                JOIN LX_LJV.LJV_LOJA LOJA ON LC.ID_LOJA = LOJA.ID_LOJA
                WHERE 
	                LCC.ID_BELTARO = @_idBeltaro AND LOJA.ID_MELRAVIA = @_idMelravia
                    AND CT.SYS_CHANGE_OPERATION <> 'D' 
                    AND (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL)
                    ORDER BY VERSAO";

            // A connection per call, chosen by _idBeltaro and disposed on return.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // LJV_CAIXA_LANCAMENTO keeps its own version, separate from the register control feed,
            // even though both join the same control tables.
            return await connection.QueryAsync<LjvCaixaLancamentoChange>(_sqlLote + sqlChanges,
                new { idIntegracao = IntegracaoId.LJV_CAIXA_LANCAMENTO, _idBeltaro, _idMelravia, topQuantityQuery });
        }






        /// <summary>
        /// EPC tags of transfers that changed. A change on one STK_ROMANEIO yields one row per EPC
        /// on all its items, so a large transfer can fill the TOP limit alone. Changes to the EPC
        /// tables themselves are not tracked here.
        /// </summary>
        public async Task<IEnumerable<PrdSkuEpcChange>> GetPrdSkuEpcChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000)
        {
            // Suppose one transfer has 2 items with 50 EPCs each, changed at 610. That yields 100
            // rows at VERSAO 610. With a limit of 1000, WITH TIES returns all of them if they sit
            // at the cutoff. Only PSE.ID_BELTARO filters the rows, and the EPC must exist in
            // PRD_SKU_EPC under that same ID_BELTARO.
            string sqlChanges = $@"  SELECT TOP (@topQuantityQuery) WITH TIES
                    NEWID() AS ID_LOTE, SRIE.ID_PRD_SKU_EPC, SYS_CHANGE_VERSION AS VERSAO, @idIntegracao AS ID_INTEGRACAO, 
                    @_idBeltaro AS ID_BELTARO, @_idMelravia AS ID_MELRAVIA 
                FROM
	                CHANGETABLE (CHANGES LX_STK.STK_ROMANEIO, @VERSAO) CT
                    JOIN LX_STK.STK_ROMANEIO AS SR ON SR.ID_STK_ROMANEIO = CT.ID_STK_ROMANEIO
					JOIN LX_STK.STK_ROMANEIO_ITEM SRI ON SRI.ID_STK_ROMANEIO = SR.ID_STK_ROMANEIO
					JOIN LX_STK.STK_ROMANEIO_ITEM_EPC SRIE ON SRIE.ID_STK_ROMANEIO_ITEM = SRI.ID_STK_ROMANEIO_ITEM
					JOIN LX_PRD.PRD_SKU_EPC PSE ON PSE.ID_BELTARO = SRIE.ID_BELTARO AND PSE.ID_PRD_SKU_EPC = SRIE.ID_PRD_SKU_EPC
                WHERE 
	                PSE.ID_BELTARO = @_idBeltaro 
                    AND CT.SYS_CHANGE_OPERATION <> 'D' 
                    AND (CT.SYS_CHANGE_CONTEXT <> {_sysChangeContext} OR CT.SYS_CHANGE_CONTEXT IS NULL)
                    ORDER BY VERSAO";

            // A connection per call, chosen by _idBeltaro and disposed on return.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // PRD_SKU_EPC keeps this version apart from STK_ROMANEIO_UPSERT. The same transfer
            // change is therefore read once by each feed, and each feed advances when a batch is
            // recorded under its own key.
            return await connection.QueryAsync<PrdSkuEpcChange>(_sqlLote + sqlChanges,
                new { idIntegracao = IntegracaoId.PRD_SKU_EPC, _idBeltaro, _idMelravia, topQuantityQuery });
        }
        /// <summary>
        /// Markdown staging rows, excluding status 0. This query reuses the row's own ID_LOTE
        /// instead of generating one. It has no row limit and no change-context filter, so changes
        /// made under any context are returned.
        /// </summary>
        public async Task<IEnumerable<PrdRemarcacaoStgChange>> GetPrdRemarcacaoStgChange(int _idBeltaro, int _idMelravia)
        {
            // A verbatim string, not interpolated, since no context value or TOP count is
            // inserted. @versao resolves to the variable set by the _sqlLote prefix.
            string sqlChanges = @"  SELECT
                                    STG.ID_LOTE, CT.SYS_CHANGE_VERSION VERSAO, CT.ID_REMARCACAO_STG, STG.STATUS_PROCESSAMENTO,
                                    @_idBeltaro AS ID_BELTARO, @_idMelravia AS ID_MELRAVIA, @idIntegracao AS ID_INTEGRACAO 
                                FROM
	                                CHANGETABLE(CHANGES LX_PRD.PRD_REMARCACAO_STG, @versao) AS CT
	                                JOIN LX_PRD.PRD_REMARCACAO_STG STG ON CT.ID_REMARCACAO_STG = STG.ID_REMARCACAO_STG
                                WHERE
	                                CT.SYS_CHANGE_OPERATION <> 'D'
	                                AND STG.STATUS_PROCESSAMENTO <> 0
                                    AND STG.ID_BELTARO = @_idBeltaro AND STG.ID_MELRAVIA = @_idMelravia";
            // Every change since the recorded version comes back in one read, because the query
            // has no TOP. It also has no ORDER BY, so a caller that needs the highest VERSAO has
            // to compute it from the rows rather than take the last one. The STG row's current
            // STATUS_PROCESSAMENTO decides whether it is included.
            using var connection = _connectionFactory.Connection(_idBeltaro);

            // PRD_REMARCACAO_STG keys the version lookup. The rows keep the staging table's own
            // ID_LOTE, so rows from one staging batch share an ID_LOTE, while their VERSAO values
            // can differ.
            return await connection.QueryAsync<PrdRemarcacaoStgChange>(_sqlLote + sqlChanges,
                new { idIntegracao = IntegracaoId.PRD_REMARCACAO_STG, _idBeltaro, _idMelravia });
        }
    }
}
