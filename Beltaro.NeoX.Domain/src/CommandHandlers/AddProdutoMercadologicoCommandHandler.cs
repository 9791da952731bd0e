/*
 * Finds or creates a product merchandise-hierarchy row in LX_PRD.PRD_MERCADOLOGICO for one
 * IdBeltaro from the attribute codes and descriptions in an AddProdutoMercadologicoCommand, and
 * returns that row's id. Handle first calls RetornaIdAtributoMercadologico, which loads eight
 * attribute definitions by name and stores any command attributes that are missing. It also links
 * subgroups to a group and subcategories to a category through IdAtributoSuperior, then maps each
 * matched attribute into an AtributosMercadologico. Handle joins those descriptions and ids into
 * underscore-separated keys and looks the code key up through EF Core. When no row matches, it
 * runs a raw SQL select-or-insert that returns the id through an output parameter.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Repositories;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Data;
using System.Text;
using Beltaro.NeoX.Domain.Abstraction.Models.ProdutoMercadologico;
using Beltaro.NeoX.Domain.Utils;
using Beltaro.Engine.AspNetCore.Middleware.Error;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    /// <summary>
    /// Reads attribute definitions and attributes through the two query services, reads existing
    /// mercadológico rows through the EF context, and writes the new row only through the raw SQL
    /// repository.
    /// </summary>
    public class AddProdutoMercadologicoCommandHandler(
        IProdutoTcsAtributoDefinicaoQuery produtoTcsAtributoDefinicaoQuery,
        IProdutoTcsAtributoQuery produtoTcsAtributoQuery,
        NeoXContext context,
        ISqlExecuteRepository sqlExecuteRepository) : ICommandHandler<AddProdutoMercadologicoCommand, int>
    {
        private readonly IProdutoTcsAtributoDefinicaoQuery _produtoTcsAtributoDefinicaoQuery = produtoTcsAtributoDefinicaoQuery;
        private readonly IProdutoTcsAtributoQuery _produtoTcsAtributoQuery = produtoTcsAtributoQuery;
        private readonly NeoXContext _context = context;
        private readonly ISqlExecuteRepository _sqlExecuteRepository = sqlExecuteRepository;

        /// <summary>
        /// Returns the id of an existing row when one matches the code key and IdBeltaro, otherwise
        /// the id produced by the SQL batch. An AppException from attribute resolution ends the
        /// call before any mercadológico row is read or written.
        /// </summary>
        public async Task<int> Handle(AddProdutoMercadologicoCommand request, CancellationToken cancellationToken = default)
        {
            // Either throws AppException for a missing group/subgroup or category/subcategory
            // link, or returns the mapped attributes; any level that found no stored attribute
            // keeps its default value.
            var mercadologico = await RetornaIdAtributoMercadologico(request);

            // The description key always starts with group and subgroup, keeps category and
            // subcategory only when non-empty, then adds line, type, collection and griffe. For
            // example, descriptions "G","S","","","L","T","C","F" give "_G_S_L_T_C_F".
            var descs = new List<string>
            {
                mercadologico.DescGrupo, mercadologico.DescSubGrupo,
            };
            if (!string.IsNullOrEmpty(mercadologico.DescCategoria)) descs.Add(mercadologico.DescCategoria);
            if (!string.IsNullOrEmpty(mercadologico.DescSubcategoria)) descs.Add(mercadologico.DescSubcategoria);
            descs.AddRange([mercadologico.DescLinha, mercadologico.DescTipo, mercadologico.DescColecao, mercadologico.DescGriffe]);
            var descPrdMercadologico = "_" + string.Join("_", descs);

            var codDescs = new List<string>
            {
                mercadologico.IdGrupo.ToString(), mercadologico.IdSubGrupo.ToString()
            };
            if (mercadologico.IdCategoria > 0) codDescs.Add(mercadologico.IdCategoria.ToString());
            if (mercadologico.IdSubcategoria > 0) codDescs.Add(mercadologico.IdSubcategoria.ToString());
            codDescs.AddRange([mercadologico.IdLinha.ToString(), mercadologico.IdTipo.ToString(), mercadologico.IdColecao.ToString(), mercadologico.IdGriffe.ToString()]);
            // The code key is built the same way from ids and is the lookup key with IdBeltaro.
            // Ids 1,2,0,0,5,6,7,8 give "_1_2_5_6_7_8". Any change to this format stops matches
            // with rows already stored.
            var codPrdMercadologico = "_" + string.Join("_", codDescs);

            // FirstOrDefaultAsync yields 0 for the int id when no row matches, and that 0 is what
            // sends control into the insert branch below.
            var idPrdMercadoloico = await _context.PrdMercadologicos
              .AsNoTracking()
              .Where(x => x.CodPrdMercadologico == codPrdMercadologico && x.IdBeltaro == request.IdBeltaro)
              .Select(x => x.IdPrdMercadologico)
              .FirstOrDefaultAsync(cancellationToken);

            if (idPrdMercadoloico == 0)
            {
                // The batch selects the existing id first and inserts only when none is found,
                // reading the new id back with SCOPE_IDENTITY. If the insert fails with error 2601
                // at severity 14 (SQL Server's duplicate-key error on a unique index), it re-reads
                // the row that the other writer stored. Any other error is rethrown to the caller.
                var sql = "SELECT TOP 1 @INSERTEDID  = ID_PRD_MERCADOLOGICO\r\n                                    FROM \r\n                                        LX_PRD.PRD_MERCADOLOGICO\r\n                                    WHERE \r\n                                        ID_BELTARO = @IDLINX AND COD_PRD_MERCADOLOGICO = @CODPRDMERCADOLOGICO\r\n\r\n                                    IF (@INSERTEDID IS NULL)\r\n                                    BEGIN\r\n                                        BEGIN TRY\r\n\t                                    INSERT INTO LX_PRD.PRD_MERCADOLOGICO \r\n\t\t\t\t\t\t\t\t\t\t\t(ID_BELTARO, DESC_PRD_MERCADOLOGICO, COD_PRD_MERCADOLOGICO, ID_PRD_GRUPO_MERCADOLOGICO,\r\n                                            ID_ATRIBUTO_01, ID_ATRIBUTO_02, ID_ATRIBUTO_03, ID_ATRIBUTO_04, ID_ATRIBUTO_05,\r\n                                            ID_ATRIBUTO_06, ID_ATRIBUTO_07, ID_ATRIBUTO_08, INATIVO, DATA_ATUALIZACAO,\r\n                                            DATA_CADASTRO)\r\n\t                                    VALUES \r\n\t\t                                    (@IDLINX, @DESCPRDMERCADOLOGICO, @CODPRDMERCADOLOGICO, @IDPRDGRUPOMERCADOLOGICO,\r\n                                            @IDATRIBUTO01, @IDATRIBUTO02, @IDATRIBUTO03, @IDATRIBUTO04, @IDATRIBUTO05,\r\n                                            @IDATRIBUTO06, @IDATRIBUTO07, @IDATRIBUTO08, @INATIVO, @DATAATUALIZACAO,\r\n                                            @DATACADASTRO)\r\n\t                                    SET @INSERTEDID = SCOPE_IDENTITY()\r\n                                        END TRY\r\n\t\t\t\t\t\t\t\t\t\tBEGIN CATCH\r\n\t\t\t\t\t\t\t\t\t\t\tIF (ERROR_NUMBER() = 2601 AND ERROR_SEVERITY() = 14)\r\n\t\t\t\t\t\t\t\t\t\t\t\tSELECT TOP 1 @INSERTEDID  = ID_PRD_MERCADOLOGICO\r\n\t\t\t\t\t\t\t\t\t\t\t\tFROM \r\n\t\t\t\t\t\t\t\t\t\t\t\t\tLX_PRD.PRD_MERCADOLOGICO\r\n\t\t\t\t\t\t\t\t\t\t\t\tWHERE \r\n\t\t\t\t\t\t\t\t\t\t\t\t\tID_BELTARO = @IDLINX AND COD_PRD_MERCADOLOGICO = @CODPRDMERCADOLOGICO\r\n\t\t\t\t\t\t\t\t\t\t\tELSE\r\n\t\t\t\t\t\t\t\t\t\t\t\tTHROW\r\n\t\t\t\t\t\t\t\t\t\tEND CATCH;\r\n                                    END";
                // The parameter names must match the @ names in the batch, and IDLINX carries
                // IdBeltaro. Category and subcategory ids of 0 are sent as DBNull so those
                // attribute columns stay NULL, matching their omission from both keys.
                SqlParameter[] parameters =
                    [
                        new("IDLINX", SqlDbType.Int) { Value = request.IdBeltaro },
                    new("DESCPRDMERCADOLOGICO", SqlDbType.VarChar, 250) { Value = descPrdMercadologico },
                        new("CODPRDMERCADOLOGICO", SqlDbType.Char, 110) { Value = codPrdMercadologico },
                        new("IDPRDGRUPOMERCADOLOGICO", SqlDbType.Int) { Value = 9 },
                        new("IDATRIBUTO01", SqlDbType.Int) { Value = mercadologico.IdGrupo },
                        new("IDATRIBUTO02", SqlDbType.Int) { Value = mercadologico.IdSubGrupo },
                        new("IDATRIBUTO03", SqlDbType.Int) { Value = mercadologico.IdCategoria == 0 ? DBNull.Value : mercadologico.IdCategoria },
                        new("IDATRIBUTO04", SqlDbType.Int) { Value = mercadologico.IdSubcategoria == 0 ? DBNull.Value : mercadologico.IdSubcategoria },
                        new("IDATRIBUTO05", SqlDbType.Int) { Value = mercadologico.IdLinha },
                        new("IDATRIBUTO06", SqlDbType.Int) { Value = mercadologico.IdTipo },
                        new("IDATRIBUTO07", SqlDbType.Int) { Value = mercadologico.IdColecao },
                        new("IDATRIBUTO08", SqlDbType.Int) { Value = mercadologico.IdGriffe },
                        new("INATIVO", SqlDbType.Bit) { Value = false },
                        new("DATAATUALIZACAO", SqlDbType.DateTime) { Value = DateTime.Now },
                        new("DATACADASTRO", SqlDbType.DateTime) { Value = DateTime.Now },
                        new("INSERTEDID", SqlDbType.Int) { Direction = ParameterDirection.Output }
                    ];

                await _sqlExecuteRepository.ExecuteSqlRawAsync(sql, parameters, cancellationToken);
                // parameters[^1] is the INSERTEDID output parameter, so it must stay the last
                // element of the array.
                idPrdMercadoloico = Convert.ToInt32(parameters[^1].Value);


            }
            return idPrdMercadoloico;
        }

        /// <summary>
        /// Works in four passes: build candidate attributes from the command, insert missing
        /// subgroups and subcategories with their parent links, bulk-insert the remaining missing
        /// candidates, then match every definition to a stored attribute and map it. Link failures
        /// are collected and thrown together at the end. Attributes inserted earlier in the method
        /// are not removed when that exception is thrown.
        /// </summary>
        private async Task<AtributosMercadologico> RetornaIdAtributoMercadologico(AddProdutoMercadologicoCommand request)
        {
            // Collects one line per missing link so that a single AppException can report both the
            // subgroup and subcategory problems.
            var mensagemAtributos = new StringBuilder();
            var atributosMercadologico = new AtributosMercadologico();

            // These eight names must match the keys of codAtributos and the cases in
            // MapearAtributo; a name present in only some of them is silently dropped or left
            // unmapped.
            var definicaoKeys = new List<string>
            {
                "PRODUTOS_GRUPO",
                "PRODUTOS_SUBGRUPO",
                "PRODUTOS_LINHAS",
                "PRODUTOS_GRIFFES",
                "PRODUTOS_CATEGORIA",
                "PRODUTOS_SUBCATEGORIA",
                "PRODUTOS_TIPOS",
                "COLECOES"
            };

            // Only definitions whose DescAtributoDefinicao exactly equals one of the names are
            // loaded. A definition that is absent from the store produces no candidate attribute
            // and no mapping.
            var atributosDefinicao = await _produtoTcsAtributoDefinicaoQuery.GetAllTcsAtributoDefinicao()
                                                                            .Where(d => definicaoKeys.Contains(d.DescAtributoDefinicao))
                                                                            .ToListAsync();

            // Pairs each definition name with the command's code and description; for COLECOES the
            // code comes from request.Colecao.
            var codAtributos = new Dictionary<string, (string CodAtributo, string DescAtributo)>
            {
                { "PRODUTOS_GRUPO", (request.CodGrupoProduto, request.GrupoProduto) },
                { "PRODUTOS_SUBGRUPO", (request.CodSubgrupoProduto, request.SubgrupoProduto) },
                { "PRODUTOS_LINHAS", (request.CodLinha, request.Linha) },
                { "PRODUTOS_GRIFFES", (request.CodGriffe, request.Griffe) },
                { "PRODUTOS_CATEGORIA", (request.CodCategoria, request.CategoriaProduto) },
                { "PRODUTOS_SUBCATEGORIA", (request.CodSubcategoria, request.SubCategoria) },
                { "PRODUTOS_TIPOS", (request.CodTipoProduto, request.TipoProduto) },
                { "COLECOES", (request.Colecao, request.DescColecao) }
            };

            // One candidate per loaded definition whose command code is not null; an empty string
            // still produces a candidate. The short description is set to the full description.
            var tcsAtributos = atributosDefinicao
                               .Where(def => codAtributos.ContainsKey(def.DescAtributoDefinicao) && codAtributos[def.DescAtributoDefinicao].CodAtributo != null)
                               .Select(def => new TcsAtributo
                               {
                                   IdBeltaro = request.IdBeltaro,
                                   CodAtributo = codAtributos[def.DescAtributoDefinicao].CodAtributo,
                                   DescAtributo = codAtributos[def.DescAtributoDefinicao].DescAtributo,
                                   IdAtributoDefinicao = def.IdAtributoDefinicao,
                                   DescAtributoResumido = codAtributos[def.DescAtributoDefinicao].DescAtributo
                               })
                               .ToList();

            var atributosExistentes = await _produtoTcsAtributoQuery.FilterTcsAtributos(tcsAtributos);

            // Stored and candidate codes are compared after Trim, so a stored "A1 " counts as
            // existing for a candidate "A1" of the same definition.
            var atributosParaCadastrar = tcsAtributos.Where(x => !atributosExistentes.Any(a => a.CodAtributo.Trim() == x.CodAtributo.Trim() && a.IdAtributoDefinicao == x.IdAtributoDefinicao)).ToList();

            // Only subgroup and subcategory candidates are handled in this loop, because they need
            // a parent id before they are inserted. All other pending candidates wait for the bulk
            // insert that follows.
            foreach (var atributo in atributosParaCadastrar)
            {
                // This definition match trims and ignores case, unlike the exact-name filter used
                // when the definitions were loaded.
                var subGrupo = atributosDefinicao.FirstOrDefault(d => d.DescAtributoDefinicao != null
                                                                           && d.DescAtributoDefinicao.Trim().Equals("PRODUTOS_SUBGRUPO", StringComparison.OrdinalIgnoreCase));
                if (subGrupo != null && atributo.IdAtributoDefinicao == subGrupo.IdAtributoDefinicao)
                {
                    // The identity delegate lets GarantirAtributoSuperior set IdAtributoSuperior
                    // directly on the first pending subgroup candidate. The returned parent is the
                    // first stored attribute of the group definition, or the command's group once
                    // it has been inserted.
                    var grupoPai = await GarantirAtributoSuperior(atributosExistentes, atributosParaCadastrar, tcsAtributos,
                                                                         atributosDefinicao, "PRODUTOS_GRUPO", "PRODUTOS_SUBGRUPO",
                                                                         (atributoAtual) => atributoAtual);

                    // Inserts the subgroup on its own so that it carries its parent id. Adding the
                    // stored copy to atributosExistentes keeps it out of the bulk insert below.
                    // The existence check uses exact, untrimmed code equality.
                    if (grupoPai != null && !atributosExistentes.Any(a => a.IdAtributoDefinicao == atributo.IdAtributoDefinicao && a.CodAtributo == atributo.CodAtributo))
                    {
                        atributo.IdAtributoSuperior = grupoPai.IdAtributo;
                        var cadastrados = await _produtoTcsAtributoQuery.CreateAtributoByList([atributo]);
                        atributosExistentes.AddRange(cadastrados);
                    }
                }

                var subCategoria = atributosDefinicao.FirstOrDefault(d => d.DescAtributoDefinicao != null
                                                                           && d.DescAtributoDefinicao.Trim().Equals("PRODUTOS_SUBCATEGORIA", StringComparison.OrdinalIgnoreCase));
                if (subCategoria != null && atributo.IdAtributoDefinicao == subCategoria.IdAtributoDefinicao)
                {
                    // Same parent handling as for the subgroup, with category as the parent
                    // definition and subcategory as the child.
                    var categoriaPai = await GarantirAtributoSuperior(atributosExistentes, atributosParaCadastrar, tcsAtributos,
                                                                         atributosDefinicao, "PRODUTOS_CATEGORIA", "PRODUTOS_SUBCATEGORIA",
                                                                         (atributoAtual) => atributoAtual);

                    if (categoriaPai != null && !atributosExistentes.Any(a => a.IdAtributoDefinicao == atributo.IdAtributoDefinicao && a.CodAtributo == atributo.CodAtributo))
                    {
                        atributo.IdAtributoSuperior = categoriaPai.IdAtributo;
                        var cadastrados = await _produtoTcsAtributoQuery.CreateAtributoByList([atributo]);
                        atributosExistentes.AddRange(cadastrados);
                    }
                }
            }

            // Drops every candidate that is now stored, including parents created by
            // GarantirAtributoSuperior and children inserted in the loop, so that none of them is
            // inserted a second time.
            atributosParaCadastrar = atributosParaCadastrar.Where(atributo => !atributosExistentes.Any(a => a.IdAtributoDefinicao == atributo.IdAtributoDefinicao && a.CodAtributo == atributo.CodAtributo

            )).ToList();
            if (atributosParaCadastrar.Count != 0)
            {
                // Stores the remaining candidates (such as line, griffe, type and collection) in
                // one call and appends the results so the mapping pass can find them.
                var novosAtributosCadastrados = await _produtoTcsAtributoQuery.CreateAtributoByList(atributosParaCadastrar);
                atributosExistentes.AddRange(novosAtributosCadastrados);
            }

            // Maps each loaded definition to the stored attribute with the same definition id and
            // code. A subgroup must also point to the group found by the command's group code, and
            // a subcategory to the category found by its category code. For example, with group
            // code "10" stored as id 55, a subgroup whose IdAtributoSuperior is 54 does not match.
            foreach (var def in atributosDefinicao)
            {
                if (codAtributos.TryGetValue(def.DescAtributoDefinicao, out var value))
                {
                    var atributoExistente = atributosExistentes.FirstOrDefault(a =>
                        a.IdAtributoDefinicao == def.IdAtributoDefinicao &&
                        a.CodAtributo.IsEqualTo(value.CodAtributo) &&
                        (def.DescAtributoDefinicao != "PRODUTOS_SUBGRUPO" || a.IdAtributoSuperior == ObterIdGrupoPai(atributosExistentes, request.CodGrupoProduto)) &&
                        (def.DescAtributoDefinicao != "PRODUTOS_SUBCATEGORIA" || a.IdAtributoSuperior == ObterIdCategoriaPai(atributosExistentes, request.CodCategoria)));

                    if (atributoExistente != null)
                    {
                        atributosMercadologico = MapearAtributo(atributosMercadologico, def.DescAtributoDefinicao, atributoExistente);
                    }
                    else
                    {
                        // Only a missing subgroup, or a missing subcategory when the command has a
                        // subcategory description, is reported. Other unmatched definitions just
                        // keep their default ids, which then appear as "0" in the keys built by
                        // Handle.
                        if (atributosMercadologico.IdSubGrupo == 0 && def.DescAtributoDefinicao == "PRODUTOS_SUBGRUPO")
                        {
                            mensagemAtributos.AppendLine($"SUBGRUPO [ {request.CodSubgrupoProduto} - {request.SubgrupoProduto} ] e GRUPO [ {request.CodGrupoProduto} - {request.GrupoProduto} ] no UX.");
                        }
                        if (!string.IsNullOrWhiteSpace(request.SubCategoria) && atributosMercadologico.IdSubcategoria == 0 && def.DescAtributoDefinicao == "PRODUTOS_SUBCATEGORIA")
                        {
                            mensagemAtributos.AppendLine($"SUBCATEGORIA [ {request.CodSubcategoria} - {request.SubCategoria} ] e CATEGORIA [ {request.CodCategoria} - {request.CategoriaProduto} ] no UX");
                        }
                    }
                }
            }

            // All collected messages are thrown together in one AppException, so a single failed
            // call reports both a subgroup and a subcategory problem.
            if (!string.IsNullOrWhiteSpace(mensagemAtributos.ToString()))
            {
                throw new AppException($"Vínculo inexistente: Nenhuma relação encontrada entre {mensagemAtributos.ToString()}");
            }

            return atributosMercadologico;
        }

        /// <summary>
        /// Garante que o atributo superior exista, cadastrando se necessário.
        /// Atualiza o IdAtributoSuperior do atributo atual via delegate.
        /// </summary>
        private async Task<TcsAtributo> GarantirAtributoSuperior(
            List<TcsAtributo> atributosExistentes,
            List<TcsAtributo> atributosParaCadastrar,
            List<TcsAtributo> tcsAtributos,
            List<TcsAtributoDefinicao> atributosDefinicao,
            string descAtributoSuperior,
            string descAtributoAtual,
            Func<TcsAtributo, TcsAtributo> atualizaSuperior)
        {
            // Takes the first stored attribute of the parent definition without comparing codes.
            // First throws InvalidOperationException when that parent definition was not loaded.
            var atributoSuperior = atributosExistentes.FirstOrDefault(a =>
                a.IdAtributoDefinicao == atributosDefinicao.First(d => d.DescAtributoDefinicao == descAtributoSuperior).IdAtributoDefinicao);

            if (atributoSuperior == null)
            {
                // When no parent is stored yet, the command's parent candidate is inserted, and
                // the first stored copy becomes the parent.
                var superior = tcsAtributos.FirstOrDefault(a =>
                    a.IdAtributoDefinicao == atributosDefinicao.First(d => d.DescAtributoDefinicao == descAtributoSuperior).IdAtributoDefinicao);

                if (superior != null)
                {
                    var cadastrados = await _produtoTcsAtributoQuery.CreateAtributoByList([superior]);
                    atributosExistentes.AddRange(cadastrados);
                    atributoSuperior = cadastrados.FirstOrDefault();
                }
            }

            if (atributoSuperior != null)
            {
                // Only the first pending candidate of the child definition receives the parent id,
                // through the caller's delegate.
                var atual = atributosParaCadastrar.FirstOrDefault(a =>
                    a.IdAtributoDefinicao == atributosDefinicao.First(d => d.DescAtributoDefinicao == descAtributoAtual).IdAtributoDefinicao);

                if (atual != null)
                {
                    atualizaSuperior(atual).IdAtributoSuperior = atributoSuperior.IdAtributo;
                }
            }

            // Returns null when the parent is neither stored nor present among the command's
            // candidates, and the caller then skips inserting the child.
            return atributoSuperior;
        }

        /// <summary>
        /// Mutates and returns the same instance, setting the id, definition name, description and
        /// definition id for one level. An unknown name leaves the instance unchanged.
        /// </summary>
        private static AtributosMercadologico MapearAtributo(AtributosMercadologico mercadologico, string desc, TcsAtributo tcsAtributo)
        {
            switch (desc)
            {
                case "PRODUTOS_GRUPO":
                    mercadologico.IdGrupo = tcsAtributo.IdAtributo;
                    mercadologico.DefinicaoGrupo = desc;
                    mercadologico.DescGrupo = tcsAtributo.DescAtributo;
                    mercadologico.IdAtributoDefinicaoGrupo = tcsAtributo.IdAtributoDefinicao;
                    break;
                case "PRODUTOS_SUBGRUPO":
                    mercadologico.IdSubGrupo = tcsAtributo.IdAtributo;
                    mercadologico.DefinicaoSubGrupo = desc;
                    mercadologico.DescSubGrupo = tcsAtributo.DescAtributo;
                    mercadologico.IdAtributoDefinicaoSubGrupo = tcsAtributo.IdAtributoDefinicao;
                    break;
                case "PRODUTOS_LINHAS":
                    mercadologico.IdLinha = tcsAtributo.IdAtributo;
                    mercadologico.DefinicaoLinha = desc;
                    mercadologico.DescLinha = tcsAtributo.DescAtributo;
                    mercadologico.IdAtributoDefinicaoLinha = tcsAtributo.IdAtributoDefinicao;
                    break;
                case "PRODUTOS_GRIFFES":
                    mercadologico.IdGriffe = tcsAtributo.IdAtributo;
                    mercadologico.DefinicaoGriffe = desc;
                    mercadologico.DescGriffe = tcsAtributo.DescAtributo;
                    mercadologico.IdAtributoDefinicaoGriffe = tcsAtributo.IdAtributoDefinicao;
                    break;
                case "PRODUTOS_CATEGORIA":
                    mercadologico.IdCategoria = tcsAtributo.IdAtributo;
                    mercadologico.DefinicaoCategoria = desc;
                    mercadologico.DescCategoria = tcsAtributo.DescAtributo;
                    mercadologico.IdAtributoDefinicaoCategoria = tcsAtributo.IdAtributoDefinicao;
                    break;
                case "PRODUTOS_SUBCATEGORIA":
                    mercadologico.IdSubcategoria = tcsAtributo.IdAtributo;
                    mercadologico.DefinicaoSubcategoria = desc;
                    mercadologico.DescSubcategoria = tcsAtributo.DescAtributo;
                    mercadologico.IdAtributoDefinicaoSubcategoria = tcsAtributo.IdAtributoDefinicao;
                    break;
                case "PRODUTOS_TIPOS":
                    mercadologico.IdTipo = tcsAtributo.IdAtributo;
                    mercadologico.DefinicaoTipo = desc;
                    mercadologico.DescTipo = tcsAtributo.DescAtributo;
                    mercadologico.IdAtributoDefinicaoTipo = tcsAtributo.IdAtributoDefinicao;
                    break;
                case "COLECOES":
                    mercadologico.IdColecao = tcsAtributo.IdAtributo;
                    mercadologico.DefinicaoColecao = desc;
                    mercadologico.DescColecao = tcsAtributo.DescAtributo;
                    mercadologico.IdAtributoDefinicaoColecao = tcsAtributo.IdAtributoDefinicao;
                    break;
            }
            return mercadologico;
        }
        /// <summary>
        /// A parent matches only when its TcsAtributoDefinicao navigation is set and named
        /// PRODUTOS_GRUPO; a stored attribute without that navigation is never chosen. An empty
        /// group code yields null.
        /// </summary>
        private static int? ObterIdGrupoPai(List<TcsAtributo> atributosExistentes, string grupoProduto)
        {
            if (string.IsNullOrEmpty(grupoProduto))
                return null;

            var atributoGrupo = atributosExistentes
                .FirstOrDefault(a => a.CodAtributo.IsEqualTo(grupoProduto) && a.TcsAtributoDefinicao?.DescAtributoDefinicao == "PRODUTOS_GRUPO");

            return atributoGrupo?.IdAtributo;
        }

        private static int? ObterIdCategoriaPai(List<TcsAtributo> atributosExistentes, string categoriaProduto)
        {
            // Unlike the group lookup, this check also returns null for a whitespace-only category
            // code.
            if (string.IsNullOrWhiteSpace(categoriaProduto))
                return null;

            var atributoCategoria = atributosExistentes
                .FirstOrDefault(a => a.CodAtributo.IsEqualTo(categoriaProduto) && a.TcsAtributoDefinicao?.DescAtributoDefinicao == "PRODUTOS_CATEGORIA");

            return atributoCategoria?.IdAtributo;
        }
    }
}
