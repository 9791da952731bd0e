/*
 * Registers a product from an AddProdutoCommand: the request is validated, a separate handler
 * turns its merchandising fields into an id, and that id is passed with the request to
 * CriaProdutoAsync. PreRequisitos gathers what the product depends on. It loads the merchandising
 * row, makes sure every banner named in the request exists, resolves the default banner, and
 * ensures the size and colour attribute definitions exist. It then runs the grade and class
 * creation calls in dependency order and packs their ids into one ProdutoBaseInfo. EF queries go
 * through _context, while inserts that must return generated ids run as raw SQL batches with an
 * output parameter.
 */
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.Produto;
using Beltaro.NeoX.Domain.Abstraction.Repositories;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Data;
using System.Data.SqlTypes;

namespace Beltaro.NeoX.Domain.CommandHandlers;

public partial class AddProdutoCommandHandler : ICommandHandler<AddProdutoCommand, bool>
{
    /// <summary>
    /// EF Core context used for the read queries; a single context cannot run overlapping
    /// operations, so every call in this class is awaited before the next starts.
    /// </summary>
    private readonly NeoXContext _context;
    /// <summary>
    /// Runs the raw SQL batches whose generated ids come back through an output SqlParameter.
    /// </summary>
    private readonly ISqlExecuteRepository _sqlExecuteRepository;
    /// <summary>
    /// Creates or resolves the merchandising record and returns the id that Handle then passes on
    /// to CriaProdutoAsync.
    /// </summary>
    private readonly ICommandHandler<AddProdutoMercadologicoCommand, int> _prdMercadologicoHandler;

    /// <summary>
    /// Exact descriptions of the two attribute definitions that GetAtributoDefinicao guarantees
    /// exist before it returns.
    /// </summary>
    private readonly string nomeAtributoTamanho;
    private readonly string nomeAtributoCor;
    private readonly string descGrupoClasse;

    public AddProdutoCommandHandler(
        NeoXContext context,
        ISqlExecuteRepository sqlExecuteRepository,
        ICommandHandler<AddProdutoMercadologicoCommand, int> prdMercadologicoHandler)
    {
        _context = context;
        _sqlExecuteRepository = sqlExecuteRepository;
        _prdMercadologicoHandler = prdMercadologicoHandler;

        nomeAtributoTamanho = "PRODUTOS_TAMANHOS";
        nomeAtributoCor = "CORES_BASICAS";
        descGrupoClasse = "VESTUÁRIO";
    }

    #region Public Methods
    /// <summary>
    /// Returns true whenever it finishes; every failure surfaces as an exception, so callers never
    /// receive false from this path.
    /// </summary>
    public async Task<bool> Handle(AddProdutoCommand request, CancellationToken cancellationToken = default)
    {
        // Validation runs before any handler or database call, so a rejected request leaves
        // nothing written.
        ValidarEntrada(request);

        // Copies only the merchandising fields; CodArtigo is sent as Produto.
        var addProdutoMercadologicoCommand = new AddProdutoMercadologicoCommand
        {
            IdBeltaro = request.IdBeltaro,
            IdMelraviaFiltro = request.IdMelraviaFiltro,
            Produto = request.CodArtigo,
            GrupoProduto = request.GrupoProduto,
            CodGrupoProduto = request.CodGrupoProduto,
            SubgrupoProduto = request.SubgrupoProduto,
            CodSubgrupoProduto = request.CodSubgrupoProduto,
            Colecao = request.Colecao,
            DescColecao = request.DescColecao,
            Linha = request.Linha,
            CodLinha = request.CodLinha,
            Griffe = request.Griffe,
            CodGriffe = request.CodGriffe,
            CodCategoria = request.CodCategoria,
            CategoriaProduto = request.CategoriaProduto,
            CodSubcategoria = request.CodSubcategoria,
            SubCategoria = request.SubCategoria,
            CodTipoProduto = request.CodTipoProduto,
            TipoProduto = request.TipoProduto
        };

        // Must finish before CriaProdutoAsync, which needs the id it returns.
        int idPrdMercadologico = await _prdMercadologicoHandler.Handle(addProdutoMercadologicoCommand, cancellationToken);
        await CriaProdutoAsync(request, idPrdMercadologico, cancellationToken);

        return true;
    }
    #endregion

    #region Validation
    /// <summary>
    /// Throws AppException on the first rule broken, so only one problem is reported per call.
    /// </summary>
    private static void ValidarEntrada(AddProdutoCommand request)
    {
        // Here the message is just the text "request".
        if (request == null)
            throw new AppException(nameof(request));

        if (string.IsNullOrWhiteSpace(request.CodArtigo))
            throw new AppException("Código do artigo é obrigatório.");

        if (string.IsNullOrWhiteSpace(request.IntexGrade))
            throw new AppException("A descrição da grade (IntexGrade) é obrigatória.", new string[] { nameof(request.IntexGrade) });

        // Flattens barcodes across every colour definition and every SKU inside it; the sequence
        // is lazy and is enumerated again by each check below.
        var codBarras = request.SkuDefinicaoCores.SelectMany(i => i.SKUProdutos.SelectMany(i => i.SkuCodBarras));

        // A request whose SKUs carry no barcodes at all is rejected before the type check.
        if (!codBarras.Any())
            throw new AppException("CriaProdutoSkuCodigoBarra Error: Produtos sem código de barras!");

        // Accepted barcode types are 1, 2, 3, 4 and 9. For barcodes of types 1, 5 and 9, only the
        // type-5 one is collected.
        var codBarrasInvalidos = codBarras
          .Where(x => x.TipoCodBar != 1 && x.TipoCodBar != 2 && x.TipoCodBar != 3 && x.TipoCodBar != 4 && x.TipoCodBar != 9)
          .ToList();

        if (codBarrasInvalidos.Count > 0)
        {
            // All offending codes are listed in one message, for example "111, 222".
            var codigosInvalidos = string.Join(", ", codBarrasInvalidos.Select(x => x.CodigoBarra));
            throw new AppException($"Tipo de código de barra inválido para os seguintes códigos: {codigosInvalidos}.");
        }
    }
    #endregion

    #region Async Operations
    /// <summary>
    /// The steps run in order because each feeds a later one. Banners come first so the
    /// default-banner lookup also sees banners created now. Attribute definitions feed the grade,
    /// the class variant, its level and the attribute calls. The class chain runs group class, then
    /// class, then variant, then level.
    /// </summary>
    private async Task<ProdutoBaseInfo> PreRequisitos(
        AddProdutoCommand request,
        int idPrdMercadologico,
        CancellationToken cancellationToken)
    {
        // Read without tracking. The row must exist because the id comes from the merchandising
        // handler; if it is missing, the call fails here before anything else is written.
        var prdMercadologico = await _context.PrdMercadologicos
            .AsNoTracking()
            .FirstOrDefaultAsync(x => x.IdPrdMercadologico == idPrdMercadologico, cancellationToken)
            ?? throw new AppException("CriaPrdArtigoAtributo Error: PrdMercadologico não encontrado.");

        var bandeirasExistentes = await CheckTbcBandeiraRede(request, cancellationToken);
        // Passes the dictionary returned by CheckTbcBandeiraRede, which already contains any
        // banners inserted for this request.
        var idBandeiraRedePadrao = await GetTbcBandeiraRedePadrao(request.IdBeltaro, bandeirasExistentes, cancellationToken);

        var atributosDefinicao = await GetAtributoDefinicao(request.IdBeltaro, cancellationToken);

        var prdGrade = await CriaGrade(request, atributosDefinicao, cancellationToken);
        var grupoClasse = await CriaGrupoClasse(request.IdBeltaro, cancellationToken);
        var idClasse = await CriaClasse(request, grupoClasse, cancellationToken);
        var idClasseVariante = await CriaClasseVariante(request.IdBeltaro, idClasse, atributosDefinicao, cancellationToken);
        var idPrdClasseVarianteNivel = await CriaArtigoVarianteNivel(request.IdBeltaro, idClasseVariante, atributosDefinicao, cancellationToken);

        await CriarTcsAtributos(request, atributosDefinicao, cancellationToken);
        await CriarTcsAtributosTamanho(request, atributosDefinicao, cancellationToken);

        // Bundles every id and lookup built above so later steps can use them without querying
        // again.
        return new ProdutoBaseInfo()
        {
            IdClasseVariante = idClasseVariante,
            IdClasse = idClasse,
            IdPrdClasseVarianteNivel = idPrdClasseVarianteNivel,
            IdBandeiraRedePadrao = idBandeiraRedePadrao,
            IdGrade = prdGrade.IdGrade,
            PrdGrade = prdGrade,
            Bandeiras = bandeirasExistentes,
            PrdMercadologico = prdMercadologico,
            AtributosDefinicao = atributosDefinicao
        };
    }

    /// <summary>
    /// Reads the value of parameter 450981 for this IdBeltaro and looks up its trimmed text in the
    /// banner code map.
    /// </summary>
    private async Task<int> GetTbcBandeiraRedePadrao(int idBeltaro, Dictionary<string, int> bandeirasExistentes, CancellationToken cancellationToken)
    {
        var paramBandeiraRedePadrao = await _context.TcsParametroValor
            .FirstOrDefaultAsync(p => p.IdBeltaro == idBeltaro && p.IdParametro == 450981, cancellationToken)
            .ConfigureAwait(false);

        // A missing row and an empty value both fail the same way.
        if (paramBandeiraRedePadrao == null || string.IsNullOrEmpty(paramBandeiraRedePadrao.ValorParametro))
            throw new AppException("Parâmetro Bandeira padrão não encontrado.");

        // Trimmed because the map keys are trimmed codes; a code with padding still matches.
        if (!bandeirasExistentes.TryGetValue(paramBandeiraRedePadrao.ValorParametro.Trim(), out int idBandeiraPadrao))
            throw new AppException("Bandeira padrão não encontrada.");

        return idBandeiraPadrao;
    }

    /// <summary>
    /// Returns every definition for the IdBeltaro, plus the size and colour definitions if they had
    /// to be created.
    /// </summary>
    private async Task<List<AtributoDefinicao>> GetAtributoDefinicao(int idBeltaro, CancellationToken cancellationToken)
    {
        var atributosDefinicao = await _context.TcsAtributoDefinicaos
            .AsNoTracking()
            .Where(i => i.IdBeltaro == idBeltaro)
            .Select(i => new AtributoDefinicao
            {
                IdBeltaro = i.IdBeltaro,
                IdAtributoDefinicao = i.IdAtributoDefinicao,
                IdAtributoDefinicaoSuperior = i.IdAtributoDefinicaoSuperior,
                DescAtributoDefinicao = i.DescAtributoDefinicao
            })
            .ToListAsync(cancellationToken);

        // At least one definition must already exist for this IdBeltaro. If none exist, the call
        // fails rather than creating only the size and colour definitions.
        if (atributosDefinicao == null || atributosDefinicao.Count == 0)
            throw new AppException("A lista de atributos de definição não pode ser nula ou vazia.", nameof(atributosDefinicao));

        // Uses exact, case-sensitive string equality in memory, so a stored description that
        // differs only in case or spacing counts as absent and leads to an insert attempt.
        if (!atributosDefinicao.Any(x => x.DescAtributoDefinicao == nomeAtributoTamanho))
        {
            // The new entry is appended so callers receive one list holding both stored and newly
            // created definitions.
            atributosDefinicao.Add
            (
                await CriaAtributoDefinicaoSku
                (
                    idBeltaro,
                    nomeAtributoTamanho,
                    cancellationToken
                )
            );
        }

        if (!atributosDefinicao.Any(x => x.DescAtributoDefinicao == nomeAtributoCor))
        {
            // Checked separately from size, so either one, both or neither may be created in a
            // single call.
            atributosDefinicao.Add
            (
                 await CriaAtributoDefinicaoSku
                 (
                     idBeltaro,
                     nomeAtributoCor,
                     cancellationToken
                 )
            );
        }

        return atributosDefinicao;
    }

    /// <summary>
    /// Returns the id of the definition with this description and attribute type 7, creating it if
    /// needed; the returned object sets only IdBeltaro, description and id.
    /// </summary>
    private async Task<AtributoDefinicao> CriaAtributoDefinicaoSku(int idBeltaro, string definicao, CancellationToken cancellationToken)
    {
        // Select first, insert only when nothing was found. If a concurrent insert wins, the
        // insert raises error 2601 (duplicate key in a unique index), and the batch selects the
        // existing row instead. Any other error is rethrown to the caller. SCOPE_IDENTITY gives
        // the id generated by this insert only.
        const string sqlCommand = @"  SELECT 
                                        TOP 1 @INSERTEDID = ID_ATRIBUTO_DEFINICAO 
                                    FROM 
                                        LX_TCS.TCS_ATRIBUTO_DEFINICAO 
                                    WHERE 
                                        ID_BELTARO = @IDLINX AND ID_ATRIBUTO_TIPO = @IDATRIBUTOTIPO
                                        AND DESC_ATRIBUTO_DEFINICAO = @DESCATRIBUTO

                                    IF (@INSERTEDID IS NULL)
                                    BEGIN
                                        BEGIN TRY
                                            INSERT INTO LX_TCS.TCS_ATRIBUTO_DEFINICAO
	                                            (ID_BELTARO, ID_ATRIBUTO_TIPO, DESC_ATRIBUTO_DEFINICAO, DESC_RESUMIDA_ATRIBUTO, 
                                                LX_TIPO_VALIDACAO, LX_ATRIBUTO_ESPECIALISTA, LX_ORDEM_VISUALIZACAO, LX_TABELA_ATRIBUTO,
		                                        LX_DATATYPE_PROPRIEDADE, LX_ATRIBUTO_SISTEMA)	                                    
                                            VALUES
                                            (@IDLINX, @IDATRIBUTOTIPO, @DESCATRIBUTO, @DESCATRIBUTO, @LXTIPOVALIDACAO, 
                                            @LXATRIBUTOESPECIALISTA, @LXORDEMVISUALIZACAO, @LXTABELAATRIBUTO, 
                                            @LXDATATYPEPROPRIEDADE, @LXATRIBUTOSISTEMA)
	                                        SET @INSERTEDID = SCOPE_IDENTITY()
                                        END TRY
										BEGIN CATCH
											IF (ERROR_NUMBER() = 2601 AND ERROR_SEVERITY() = 14)
                                                SELECT 
                                                    TOP 1 @INSERTEDID = ID_ATRIBUTO_DEFINICAO 
                                                FROM 
                                                    LX_TCS.TCS_ATRIBUTO_DEFINICAO 
                                                WHERE 
                                                    ID_BELTARO = @IDLINX AND ID_ATRIBUTO_TIPO = @IDATRIBUTOTIPO
                                                    AND DESC_ATRIBUTO_DEFINICAO = @DESCATRIBUTO
											ELSE
												THROW
										END CATCH;                                        
                                    END";


        // INSERTEDID must stay last, because the result is read with Parameters[^1].
        var Parameters = new SqlParameter[]
        {
            new("IDLINX", SqlDbType.Int) { Value = idBeltaro },
            new("IDATRIBUTOTIPO", SqlDbType.SmallInt) { Value = 7 },
            new("DESCATRIBUTO", SqlDbType.VarChar, 60) { Value = definicao },
            new("LXTIPOVALIDACAO", SqlDbType.TinyInt) { Value = 1 },
            new("LXATRIBUTOESPECIALISTA", SqlDbType.TinyInt) { Value = 1 },
            new("LXORDEMVISUALIZACAO", SqlDbType.TinyInt) { Value = 2 },
            new("LXTABELAATRIBUTO", SqlDbType.SmallInt) { Value = 1 },
            new("LXDATATYPEPROPRIEDADE", SqlDbType.TinyInt) { Value = 0 },
            new("LXATRIBUTOSISTEMA", SqlDbType.TinyInt) { Value = 0 },
            new("INSERTEDID", SqlDbType.Int) { Direction = ParameterDirection.Output }
        };

        await _sqlExecuteRepository.ExecuteSqlRawAsync
                    (
                        sqlCommand,
                        Parameters,
                        cancellationToken
                    );

        // Reads the output value once the batch has completed.
        int InsertedId = Convert.ToInt32(Parameters[^1].Value);

        return new AtributoDefinicao { IdBeltaro = idBeltaro, DescAtributoDefinicao = definicao, IdAtributoDefinicao = InsertedId };
    }

    /// <summary>
    /// Inserts the banners from the request whose trimmed RedeLoja code is not yet known and
    /// returns a code-to-id map covering both old and new banners.
    /// </summary>
    private async Task<Dictionary<string, int>> CheckTbcBandeiraRede(AddProdutoCommand addProdutoCommand, CancellationToken cancellationToken)
    {
        var bandeirasExistentes = await ObterBandeirasRedeAsync(addProdutoCommand.IdBeltaro);

        // Filters against the map as loaded, so a code repeated in the request appears twice here.
        var novasBandeiras = addProdutoCommand.BandeiraRedes
            .Where(b => !bandeirasExistentes.ContainsKey(b.RedeLoja.Trim()))
            .Select(b =>
            {

                // The code is trimmed but the description is kept as sent.
                return new TbcBandeiraRede()
                {
                    CodBandeiraRede = b.RedeLoja.Trim(),
                    IdBeltaro = addProdutoCommand.IdBeltaro,
                    DescBandeiraRede = b.DescRedeLoja,
                    DataAtualizacao = addProdutoCommand.DataAtualizacao,
                    DataCadastro = addProdutoCommand.DataCadastro < (DateTime)SqlDateTime.MinValue ? addProdutoCommand.DataAtualizacao : addProdutoCommand.DataCadastro
                };
            })
            .ToList();

        // When every banner already exists, no SQL is sent and the loaded map is returned as is.
        if (novasBandeiras.Count != 0)
        {
            // Same select-then-insert pattern as the attribute definition batch. For a code that
            // appears twice in the request, the second run finds the row the first one inserted
            // and returns its id.
            const string sqlCommand = @"SELECT TOP 1 @InsertedId  = ID_BANDEIRA_REDE
                                    FROM 
                                        LX_TBC.TBC_BANDEIRA_REDE
                                    WHERE 
                                        ID_BELTARO = @IDLINX AND COD_BANDEIRA_REDE = @CODBANDEIRA

                                    IF (@InsertedId IS NULL)
                                    BEGIN
                                        BEGIN TRY
	                                        INSERT INTO LX_TBC.TBC_BANDEIRA_REDE (ID_BELTARO, COD_BANDEIRA_REDE, DESC_BANDEIRA_REDE, 
                                               DATA_CADASTRO, DATA_ATUALIZACAO)
	                                        VALUES 
		                                        (@IDLINX, @CODBANDEIRA, @DESCBANDEIRA, @DTCADASTRO, @DTATUALIZACAO)
	                                        SET @INSERTEDID = SCOPE_IDENTITY()
                                        END TRY
										BEGIN CATCH
											IF (ERROR_NUMBER() = 2601 AND ERROR_SEVERITY() = 14)
                                                SELECT TOP 1 @InsertedId  = ID_BANDEIRA_REDE
                                                FROM 
                                                    LX_TBC.TBC_BANDEIRA_REDE
                                                WHERE 
                                                    ID_BELTARO = @IDLINX AND COD_BANDEIRA_REDE = @CODBANDEIRA
											ELSE
												THROW
										END CATCH;                                        
                                    END";

            // One batch per banner, run one at a time, so an exception partway through leaves the
            // earlier banners inserted.
            foreach (var novaBandeira in novasBandeiras)
            {

                // Code and description are limited to 25 and 60 characters; INSERTEDID must remain
                // the last element.
                var Parameters = new SqlParameter[]
                {
                                            new("IDLINX", SqlDbType.Int) { Value = addProdutoCommand.IdBeltaro },
                                            new("CODBANDEIRA", SqlDbType.VarChar,25) { Value = novaBandeira.CodBandeiraRede },
                                            new("DESCBANDEIRA", SqlDbType.VarChar,60) { Value = novaBandeira.DescBandeiraRede },
                                            new("DTCADASTRO", SqlDbType.DateTime) { Value = novaBandeira.DataCadastro },
                                            new("DTATUALIZACAO", SqlDbType.DateTime) { Value = novaBandeira.DataAtualizacao },
                                            new("INSERTEDID", SqlDbType.Int) { Direction = ParameterDirection.Output }
                };

                await _sqlExecuteRepository.ExecuteSqlRawAsync
                (
                    sqlCommand,
                    Parameters,
                    cancellationToken
                );

                // Writes the id back into the same dictionary, which lets the default-banner
                // lookup find banners created in this call; a repeated code just overwrites the
                // entry with the same id.
                bandeirasExistentes[novaBandeira.CodBandeiraRede] =
                    Convert.ToInt32(Parameters[^1].Value);
            }
        }
        // Returns the map that was loaded at the start, now extended with the new banners.
        return bandeirasExistentes;
    }
    #endregion
}
