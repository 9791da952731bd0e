/*
 * Finds or creates the product-catalog rows a new product needs: a size grid, a class group, a
 * class, a class variant and its first variant level, each under the caller's IdBeltaro. Every
 * method first runs an untracked EF Core query and, only when that finds nothing, runs one raw SQL
 * batch through _sqlExecuteRepository that selects again, inserts if still absent, and returns the
 * key through an output parameter. The methods share _context, _sqlExecuteRepository and the class
 * fields nomeAtributoTamanho, nomeAtributoCor and descGrupoClasse. Their parameters chain the ids:
 * CriaGrupoClasse feeds CriaClasse, whose id feeds CriaClasseVariante, whose id feeds
 * CriaArtigoVarianteNivel, while CriaGrade stands alone.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Exceptions;
using Beltaro.NeoX.Domain.Abstraction.Repositories;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Entity.Enum;
using Microsoft.Data.SqlClient;
using AtributoDefinicao = Beltaro.NeoX.Domain.Abstraction.Models.Produto.AtributoDefinicao;
using AddProdutoIntegracaoCommand = Beltaro.NeoX.Domain.Abstraction.Commands.AddProdutoCommand;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Microsoft.EntityFrameworkCore;
using Beltaro.NeoX.Domain.Utils;
using System.Data;
using Beltaro.NeoX.Domain.Abstraction.Models.Produto;
using Beltaro.NeoX.Infrastructure.EntityFramework;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public partial class AddProdutoCommandHandler : ICommandHandler<AddProdutoIntegracaoCommand, bool>
    {
        /// <summary>
        /// Returns the grid matching IdBeltaro, the trimmed IntexGrade and the attribute definition
        /// named nomeAtributoTamanho, creating it when absent; atributosDefinicao must contain that
        /// definition, as its id is read without a null check.
        /// </summary>
        private async Task<PrdGrade> CriaGrade(AddProdutoIntegracaoCommand request, List<AtributoDefinicao> atributosDefinicao, CancellationToken cancellationToken)
        {
            // List.Find returns null when no description equals nomeAtributoTamanho, and the next
            // line then throws when it reads IdAtributoDefinicao.
            var tcsAtributoDefinicao = atributosDefinicao.Find(x => x.DescAtributoDefinicao == nomeAtributoTamanho);
            // AsNoTracking keeps the result out of the context's change tracker, and Include loads
            // PrdGradePosicaos only on this path, so a grid found here comes back with its
            // positions.
            var prdGrade = await _context.PrdGrade.AsNoTracking().Include(i => i.PrdGradePosicaos).FirstOrDefaultAsync(i => i.IdBeltaro == request.IdBeltaro && i.IdAtributoDefinicao == tcsAtributoDefinicao.IdAtributoDefinicao && i.DescGrade == request.IntexGrade.SafeTrim(), cancellationToken);

            // A null here means no committed row was visible to this query; the SQL below
            // re-checks, because another request may insert the same grid in between.
            if (prdGrade == null)
            {
                // Select-then-insert in one batch: if the first SELECT finds no row, @InsertedId
                // stays NULL and the INSERT runs, taking its new identity from SCOPE_IDENTITY().
                // If a concurrent insert wins, SQL Server raises error 2601 (duplicate key in a
                // unique index) and the CATCH re-reads the existing id. Any other error is
                // rethrown to the caller.
                string sql = $@"SELECT TOP 1 @InsertedId  = ID_GRADE 
                                    FROM 
                                        LX_PRD.PRD_GRADE 
                                    WHERE 
                                        ID_BELTARO = @IDLINX AND ID_ATRIBUTO_DEFINICAO = @IDATRIBUTO AND DESC_GRADE = @DESCGRADE

                                    IF (@InsertedId IS NULL)
                                    BEGIN
                                        BEGIN TRY
	                                        INSERT INTO LX_PRD.PRD_GRADE(ID_BELTARO, DESC_GRADE, ID_ATRIBUTO_DEFINICAO)
	                                        VALUES 
		                                        (@IDLINX, @DESCGRADE, @IDATRIBUTO)
	                                        SET @INSERTEDID = SCOPE_IDENTITY()
                                        END TRY
										BEGIN CATCH
											IF (ERROR_NUMBER() = 2601 AND ERROR_SEVERITY() = 14)
												SELECT TOP 1 @InsertedId  = ID_GRADE 
                                                FROM 
                                                    LX_PRD.PRD_GRADE 
                                                WHERE 
                                                    ID_BELTARO = @IDLINX AND ID_ATRIBUTO_DEFINICAO = @IDATRIBUTO 
                                                    AND DESC_GRADE = @DESCGRADE
											ELSE
												THROW
										END CATCH;
                                    END";

                // The names omit the @ prefix, which SqlClient accepts, and INSERTEDID must stay
                // last, because the code after the call reads it with parameters[^1].
                var parameters = new[] {
                    new SqlParameter("IDLINX", SqlDbType.Int) { Value = request.IdBeltaro },
                    new SqlParameter("DESCGRADE", SqlDbType.VarChar, 60) { Value = request.IntexGrade.SafeTrim() },
                    new SqlParameter("IDATRIBUTO", SqlDbType.Int) { Value = tcsAtributoDefinicao.IdAtributoDefinicao },
                    new SqlParameter("INSERTEDID", SqlDbType.Int) { Direction = ParameterDirection.Output }
                };

                // After this await the output parameter holds the id, whether it came from the
                // first SELECT, the INSERT or the CATCH re-read.
                await _sqlExecuteRepository.ExecuteSqlRawAsync(sql, parameters, cancellationToken: cancellationToken);

                // Built from the request rather than read back, so only IdGrade comes from the
                // database; DescGrade takes IntexGrade as given, not trimmed, and PrdGradePosicaos
                // is not loaded on this path.
                prdGrade = new PrdGrade
                {
                    IdBeltaro = request.IdBeltaro,
                    DescGrade = request.IntexGrade,
                    IdAtributoDefinicao = tcsAtributoDefinicao.IdAtributoDefinicao,
                    IdGrade = Convert.ToInt32(parameters[^1].Value)
                };
            }
            // The caller gets either the untracked entity from the query or this newly built one;
            // neither is attached to _context.
            return prdGrade;
        }

        /// <summary>
        /// Returns the id of the class group described by descGrupoClasse for idBeltaro, inserting
        /// it when missing.
        /// </summary>
        private async Task<short> CriaGrupoClasse(int idBeltaro, CancellationToken cancellationToken)
        {
            // Selecting only the key makes FirstOrDefaultAsync yield 0 for a short when no row
            // matches, so 0 serves as the not-found value here.
            var intGrupoClasse = await _context.PrdGrupoClasse
                                                .AsNoTracking()
                                                .Where(x => x.IdBeltaro == idBeltaro && x.DescGrupoClasse == descGrupoClasse)
                                                .Select(x => x.IdGrupoClasse)
                                                .FirstOrDefaultAsync(cancellationToken);

            // This relies on 0 never being a stored ID_GRUPO_CLASSE; a real row with id 0 would be
            // inserted again or caught as a duplicate.
            if (intGrupoClasse == 0)
            {
                // Same find-or-insert batch as in CriaGrade, keyed on ID_BELTARO and
                // DESC_GRUPO_CLASSE only.
                string sql = $@"SELECT TOP 1 @INSERTEDID  = ID_GRUPO_CLASSE
                                    FROM 
                                        LX_PRD.PRD_GRUPO_CLASSE
                                    WHERE 
                                        ID_BELTARO = @IDLINX AND DESC_GRUPO_CLASSE = @DESCGRUPOCLASSE

                                    IF (@InsertedId IS NULL)
                                    BEGIN
                                        BEGIN TRY
	                                        INSERT INTO LX_PRD.PRD_GRUPO_CLASSE 
											    (ID_BELTARO, DESC_GRUPO_CLASSE)
	                                        VALUES 
		                                        (@IDLINX, @DESCGRUPOCLASSE)
	                                        SET @INSERTEDID = SCOPE_IDENTITY()
                                        END TRY
										BEGIN CATCH
											IF (ERROR_NUMBER() = 2601 AND ERROR_SEVERITY() = 14)
												SELECT TOP 1 @INSERTEDID  = ID_GRUPO_CLASSE
                                                FROM 
                                                    LX_PRD.PRD_GRUPO_CLASSE
                                                WHERE 
                                                    ID_BELTARO = @IDLINX AND DESC_GRUPO_CLASSE = @DESCGRUPOCLASSE
											ELSE
												THROW
										END CATCH;
                                    END";

                // INSERTEDID is last so that parameters[^1] below reads the output value.
                var parameters = new[] {
                    new SqlParameter("IDLINX", SqlDbType.Int) { Value = idBeltaro },
                    new SqlParameter("DESCGRUPOCLASSE", SqlDbType.VarChar, 60) { Value = descGrupoClasse },
                    new SqlParameter("INSERTEDID", SqlDbType.Int) { Direction = ParameterDirection.Output }
                };

                await _sqlExecuteRepository.ExecuteSqlRawAsync(sql, parameters, cancellationToken: cancellationToken);
                // The output is declared Int but stored as short: an id of 32767 converts, while
                // 32768 makes Convert.ToInt16 throw OverflowException.
                intGrupoClasse = Convert.ToInt16(parameters[^1].Value);
            }
            // Passed on by the caller as idGrupoClasse to CriaClasse.
            return intGrupoClasse;
        }

        /// <summary>
        /// Returns the id of the fixed default class under idGrupoClasse and the resolved
        /// merchandise group, inserting it with fixed settings when absent.
        /// </summary>
        private async Task<short> CriaClasse(AddProdutoIntegracaoCommand request, short idGrupoClasse, CancellationToken cancellationToken)
        {
            // Every product goes into this one class description, so lookup and insert both match
            // on this literal.
            var descClasse = "Produto Padrão VisualBeltaro";
            // Looks up the merchandise group by the same descGrupoClasse text used for the class
            // group; the projection pulls only the description and id columns.
            var prdGrupoMercadologico = await _context.PrdMercadologicoGrupo.AsNoTracking()
                                                                            .Where(x => x.DescPrdGrupoMercadologico == descGrupoClasse && x.IdBeltaro == request.IdBeltaro)
                                                                            .Select(x => new PrdMercadologicoGrupo
                                                                            {
                                                                                DescPrdGrupoMercadologico = x.DescPrdGrupoMercadologico,
                                                                                IdPrdGrupoMercadologico = x.IdPrdGrupoMercadologico
                                                                            })
                                                                            .FirstOrDefaultAsync(cancellationToken);

            // When no merchandise group matches, the id 9 is used as given, and it becomes part of
            // the key in both the lookup and the insert below.
            var intGrupoMercadologico = prdGrupoMercadologico?.IdPrdGrupoMercadologico ?? 9;

            // All four keys must match, so the same description under a different group or
            // merchandise group counts as a new class.
            var intClasse = await _context.PrdClasse
                                                .AsNoTracking()
                                                .Where(x => x.IdBeltaro == request.IdBeltaro && x.IdGrupoClasse == idGrupoClasse
                                                    && x.IdPrdGrupoMercadologico == intGrupoMercadologico && x.DescClasse == descClasse)
                                                .Select(i => i.IdClasse)
                                                .FirstOrDefaultAsync(cancellationToken);

            // As in CriaGrupoClasse, 0 is the not-found value of the short key.
            if (intClasse == 0)
            {
                // The inserted row also gets the indicator, decimals, suggestion, stock-control
                // and inactive columns from the parameters below, while the unique-key fallback
                // re-reads with the same four columns the first SELECT uses.
                string sql = $@"SELECT TOP 1 @INSERTEDID = ID_CLASSE
                                    FROM 
                                        LX_PRD.PRD_CLASSE
                                    WHERE 
                                        ID_BELTARO = @IDLINX AND ID_GRUPO_CLASSE = @IDGRUPOCLASSE 
                                        AND DESC_CLASSE = @DESCCLASSE AND ID_PRD_GRUPO_MERCADOLOGICO = @IDPRDGRUPOMERCADOLOGICO

                                    IF (@INSERTEDID IS NULL)
                                    BEGIN
                                        BEGIN TRY
	                                        INSERT INTO LX_PRD.PRD_CLASSE 
											    (ID_BELTARO, ID_GRUPO_CLASSE, DESC_CLASSE, LX_INDICADOR_MERCADORIA, NUMERO_DECIMAIS, SUGESTAO_BELTARO, CTRL_ESTOQUE, 
											    INATIVO, ID_PRD_GRUPO_MERCADOLOGICO)
	                                        VALUES 
		                                        (@IDLINX, @IDGRUPOCLASSE, @DESCCLASSE, @LXINDICADORMERCADORIA, @NUMERODECIMAIS, @SUGESTAOLINX, @CTRLESTOQUE,
											    @INATIVO, @IDPRDGRUPOMERCADOLOGICO)
	                                        SET @INSERTEDID = SCOPE_IDENTITY()
                                        END TRY
										BEGIN CATCH
											IF (ERROR_NUMBER() = 2601 AND ERROR_SEVERITY() = 14)
												SELECT TOP 1 @INSERTEDID = ID_CLASSE
                                                FROM 
                                                    LX_PRD.PRD_CLASSE
                                                WHERE 
                                                    ID_BELTARO = @IDLINX AND ID_GRUPO_CLASSE = @IDGRUPOCLASSE 
                                                    AND DESC_CLASSE = @DESCCLASSE 
                                                    AND ID_PRD_GRUPO_MERCADOLOGICO = @IDPRDGRUPOMERCADOLOGICO
											ELSE
												THROW
										END CATCH;    
                                    END";

                // The group ids go as SmallInt to match the short values, and the inserted class
                // is active, has stock control on, zero decimals and the "P" indicator.
                var parameters = new[] {
                    new SqlParameter("IDLINX", SqlDbType.Int) { Value = request.IdBeltaro },
                    new SqlParameter("IDGRUPOCLASSE", SqlDbType.SmallInt) { Value = idGrupoClasse },
                    new SqlParameter("DESCCLASSE", SqlDbType.VarChar, 60) { Value = descClasse},
                    new SqlParameter("LXINDICADORMERCADORIA", SqlDbType.Char, 1) { Value = "P" },
                    new SqlParameter("NUMERODECIMAIS", SqlDbType.TinyInt) { Value = 0 },
                    new SqlParameter("SUGESTAOLINX", SqlDbType.Bit) { Value = false },
                    new SqlParameter("CTRLESTOQUE", SqlDbType.Bit) { Value = true },
                    new SqlParameter("INATIVO", SqlDbType.Bit) { Value = false },
                    new SqlParameter("IDPRDGRUPOMERCADOLOGICO", SqlDbType.SmallInt) { Value = intGrupoMercadologico },
                    new SqlParameter("INSERTEDID", SqlDbType.Int) { Direction = ParameterDirection.Output }
                };

                await _sqlExecuteRepository.ExecuteSqlRawAsync(sql, parameters, cancellationToken: cancellationToken);
                // As with the group, a class id above 32767 makes Convert.ToInt16 throw.
                intClasse = Convert.ToInt16(parameters[^1].Value);
            }
            // Passed on by the caller as idClasse to CriaClasseVariante.
            return intClasse;
        }

        /// <summary>
        /// Returns the id of the class variant described as "Cor" under idClasse, tied as its
        /// horizontal attribute to the definition found below, inserting it when missing.
        /// </summary>
        private async Task<int> CriaClasseVariante(int idBeltaro, short idClasse, List<AtributoDefinicao> atributosDefinicao, CancellationToken cancellationToken)
        {
            var descClasseVariante = "Cor";
            // The match is on nomeAtributoTamanho, the same field CriaGrade uses, and a missing
            // match throws at the first read of IdAtributoDefinicao.
            var tcsAtributoDefinicaoCor = atributosDefinicao.Find(x => x.DescAtributoDefinicao == nomeAtributoTamanho);

            // Matches description, IdBeltaro, class and horizontal attribute; selecting the int
            // key gives 0 when nothing matches.
            var intClasseVariante = await _context.PrdClasseVariante.AsNoTracking()
                                                .Where(x => x.DescClasseVariante == descClasseVariante && x.IdBeltaro == idBeltaro
                                                    && x.IdAtributoDefinicaoHorizontal == tcsAtributoDefinicaoCor.IdAtributoDefinicao && x.IdClasse == idClasse)
                                                .Select(i => i.IdClasseVariante)
                                                .FirstOrDefaultAsync(cancellationToken);

            if (intClasseVariante == 0)
            {
                // The same find-or-insert batch as above, keyed on the four columns the EF query
                // filters on.
                string sql = $@"SELECT TOP 1 @INSERTEDID  = ID_CLASSE_VARIANTE
                                    FROM 
                                        LX_PRD.PRD_CLASSE_VARIANTE
                                    WHERE 
                                        ID_BELTARO = @IDLINX AND DESC_CLASSE_VARIANTE = @DESCCLASSEVARIANTE
                                        AND ID_CLASSE = @IDCLASSE 
                                        AND ID_ATRIBUTO_DEFINICAO_HORIZONTAL = @IDATRIBUTO

                                    IF (@InsertedId IS NULL)
                                    BEGIN
                                        BEGIN TRY
	                                        INSERT INTO LX_PRD.PRD_CLASSE_VARIANTE 
											    (ID_BELTARO, ID_CLASSE, DESC_CLASSE_VARIANTE, ID_ATRIBUTO_DEFINICAO_HORIZONTAL)
	                                        VALUES 
		                                        (@IDLINX, @IDCLASSE, @DESCCLASSEVARIANTE, @IDATRIBUTO)
	                                        SET @INSERTEDID = SCOPE_IDENTITY()
                                        END TRY
										BEGIN CATCH
											IF (ERROR_NUMBER() = 2601 AND ERROR_SEVERITY() = 14)
												SELECT TOP 1 @INSERTEDID  = ID_CLASSE_VARIANTE
                                                FROM 
                                                    LX_PRD.PRD_CLASSE_VARIANTE
                                                WHERE 
                                                    ID_BELTARO = @IDLINX AND DESC_CLASSE_VARIANTE = @DESCCLASSEVARIANTE
                                                    AND ID_CLASSE = @IDCLASSE 
                                                    AND ID_ATRIBUTO_DEFINICAO_HORIZONTAL = @IDATRIBUTO
											ELSE
												THROW
										END CATCH;
                                    END";

                // idClasse is a short sent as Int, which widens without loss.
                var parameters = new[] {
                    new SqlParameter("IDLINX", SqlDbType.Int) { Value = idBeltaro },
                    new SqlParameter("IDCLASSE", SqlDbType.Int) { Value = idClasse },
                    new SqlParameter("DESCCLASSEVARIANTE", SqlDbType.VarChar, 60) { Value = descClasseVariante },
                    new SqlParameter("IDATRIBUTO", SqlDbType.Int) { Value = tcsAtributoDefinicaoCor.IdAtributoDefinicao },
                    new SqlParameter("INSERTEDID", SqlDbType.Int) { Direction = ParameterDirection.Output }
                };

                await _sqlExecuteRepository.ExecuteSqlRawAsync(sql, parameters, cancellationToken: cancellationToken);
                // Unlike the short ids above, this is read as Int32, so it takes the full int
                // range.
                intClasseVariante = Convert.ToInt32(parameters[^1].Value);
            }
            // Passed on by the caller as idClasseVariante to CriaArtigoVarianteNivel.
            return intClasseVariante;
        }

        /// <summary>
        /// Returns the id of level 1 of the given class variant, inserting it with the definition
        /// named nomeAtributoCor when absent.
        /// </summary>
        private async Task<int> CriaArtigoVarianteNivel(int idBeltaro, int idClasseVariante, List<AtributoDefinicao> atributosDefinicao, CancellationToken cancellationToken)
        {
            // The level is always 1 here, so each class variant gets at most this one level from
            // this method.
            short nivelClasseVariante = 1;
            // Copies each definition into a new object before taking the one named
            // nomeAtributoCor; the result is null when none matches, which only matters on the
            // insert path where its id is read.
            var prdAtributoDefinicao = atributosDefinicao.Select(x => new AtributoDefinicao { IdAtributoDefinicao = x.IdAtributoDefinicao, DescAtributoDefinicao = x.DescAtributoDefinicao }).FirstOrDefault(x => x.DescAtributoDefinicao == nomeAtributoCor);
            // The filter leaves out the attribute, so an existing level 1 is returned even if it
            // points at another attribute definition.
            var intClasseVarianteNivel = await _context.PrdClasseVarianteNivel.AsNoTracking()
                                                .Where(x => x.IdClasseVariante == idClasseVariante && x.IdBeltaro == idBeltaro && x.NivelClasseVariante == nivelClasseVariante)
                                                .Select(x => x.IdPrdClasseVarianteNivel)
                                                .FirstOrDefaultAsync(cancellationToken);

            if (intClasseVarianteNivel == 0)
            {
                // Keyed on ID_BELTARO, ID_CLASSE_VARIANTE and NIVEL_CLASSE_VARIANTE; the attribute
                // and both flags are written only when a row is inserted.
                string sql = $@"SELECT TOP 1 @INSERTEDID  = ID_PRD_CLASSE_VARIANTE_NIVEL
                                    FROM 
                                        LX_PRD.PRD_CLASSE_VARIANTE_NIVEL
                                    WHERE 
                                        ID_BELTARO = @IDLINX AND ID_CLASSE_VARIANTE = @IDCLASSEVARIANTE
                                        AND NIVEL_CLASSE_VARIANTE = @NIVEL

                                    IF (@InsertedId IS NULL)
                                    BEGIN
                                        BEGIN TRY
	                                        INSERT INTO LX_PRD.PRD_CLASSE_VARIANTE_NIVEL 
											    (ID_BELTARO, ID_CLASSE_VARIANTE, ID_ATRIBUTO_DEFINICAO, NIVEL_CLASSE_VARIANTE,
                                                    INDICA_ITEM_FISCAL_VARIANTE, INDICA_VARIANTE_SOBMEDIDA)
	                                        VALUES 
		                                        (@IDLINX, @IDCLASSEVARIANTE, @IDATRIBUTO, @NIVEL, @INDICAITEMFISCAL, 
                                                    @INDICAVARIANTESOBMEDIDA)
	                                        SET @INSERTEDID = SCOPE_IDENTITY()
                                        END TRY
										BEGIN CATCH
											IF (ERROR_NUMBER() = 2601 AND ERROR_SEVERITY() = 14)
												SELECT TOP 1 @INSERTEDID  = ID_PRD_CLASSE_VARIANTE_NIVEL
                                                FROM 
                                                    LX_PRD.PRD_CLASSE_VARIANTE_NIVEL
                                                WHERE 
                                                    ID_BELTARO = @IDLINX AND ID_CLASSE_VARIANTE = @IDCLASSEVARIANTE
                                                    AND NIVEL_CLASSE_VARIANTE = @NIVEL
											ELSE
												THROW
										END CATCH;
                                    END";

                // NIVEL is sent as TinyInt, so the short level must stay between 0 and 255, and
                // both indicator flags are inserted as false.
                var parameters = new[] {
                    new SqlParameter("IDLINX", SqlDbType.Int) { Value = idBeltaro },
                    new SqlParameter("IDCLASSEVARIANTE", SqlDbType.Int) { Value = idClasseVariante },
                    new SqlParameter("IDATRIBUTO", SqlDbType.Int) { Value = prdAtributoDefinicao.IdAtributoDefinicao },
                    new SqlParameter("NIVEL", SqlDbType.TinyInt) { Value = nivelClasseVariante },
                    new SqlParameter("INDICAITEMFISCAL", SqlDbType.Bit) { Value = false },
                    new SqlParameter("INDICAVARIANTESOBMEDIDA", SqlDbType.Bit) { Value = false },
                    new SqlParameter("INSERTEDID", SqlDbType.Int) { Direction = ParameterDirection.Output }
                };

                await _sqlExecuteRepository.ExecuteSqlRawAsync(sql, parameters, cancellationToken: cancellationToken);
                // Read from the last parameter, INSERTEDID, as Int32.
                intClasseVarianteNivel = Convert.ToInt32(parameters[^1].Value);
            }
            // A nonzero id means level 1 now exists for this class variant, whether found or just
            // inserted.
            return intClasseVarianteNivel;
        }

    }
}
