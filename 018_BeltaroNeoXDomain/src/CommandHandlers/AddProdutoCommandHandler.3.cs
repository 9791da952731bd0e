using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.Produto;
using Beltaro.NeoX.Domain.Abstraction.Repositories;
using Beltaro.NeoX.Domain.Utils;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Data;

namespace Beltaro.NeoX.Domain.CommandHandlers;

public partial class AddProdutoCommandHandler : ICommandHandler<AddProdutoCommand, bool>
{
    /// <summary>
    /// Creates a top-level attribute (no ID_ATRIBUTO_SUPERIOR) only if one with the same code does
    /// not already exist. It runs as raw SQL, outside the tracked entities, so it executes
    /// immediately and is not part of the pending changes.
    /// </summary>
    private async Task CriaTcsAtributo(int idBeltaro, int idAtributoDefinicao, string codAtributo, string descAtributo, CancellationToken cancellationToken)
    {
        // The NOT EXISTS check and the insert are not atomic, so a concurrent request can insert
        // the same row in between. Error 2627 (unique constraint violation) is therefore swallowed
        // as "already created", and any other error is rethrown.
        var sql = @"IF NOT EXISTS (
                                SELECT 1 
                                FROM LX_TCS.TCS_ATRIBUTO 
                                WHERE 
                                    ID_BELTARO = @IDLINX AND ID_ATRIBUTO_DEFINICAO = @IDATRIBUTODEFINICAO 
                                        AND COD_ATRIBUTO = @CODATRIBUTO AND ID_ATRIBUTO_SUPERIOR IS NULL
                                )
                                    BEGIN TRY
	                                    INSERT INTO LX_TCS.TCS_ATRIBUTO 
                                            (ID_BELTARO, ID_ATRIBUTO_DEFINICAO, COD_ATRIBUTO, DESC_ATRIBUTO, DESC_ATRIBUTO_RESUMIDO)
                                        VALUES
                                            (@IDLINX, @IDATRIBUTODEFINICAO, @CODATRIBUTO, @DESCATRIBUTO, @DESCATRIBUTO)
                                    END TRY
									BEGIN CATCH
										IF (ERROR_NUMBER() = 2627 AND ERROR_SEVERITY() = 14)
                                            RETURN
										ELSE
											THROW
									END CATCH;";

        // The parameter types and lengths must match the column types. COD_ATRIBUTO is fixed-width
        // Char(10), so shorter codes are padded by SQL Server when compared.
        SqlParameter[] sqlParameters =
        [
            new("IDLINX", SqlDbType.Int) { Value = idBeltaro },
            new("IDATRIBUTODEFINICAO", SqlDbType.SmallInt) { Value = idAtributoDefinicao },
            new("CODATRIBUTO", SqlDbType.Char, 10) { Value = codAtributo },
            new("DESCATRIBUTO", SqlDbType.VarChar, 60) { Value = descAtributo }
        ];

        await xw.ExecuteSqlRawAsync(sql, sqlParameters, cancellationToken);
    }

    /// <summary>
    /// Loads the article with its channels, variant values and banners, or creates it. It then
    /// attaches all child rows to that graph. Nothing is saved here, so the caller decides when the
    /// tracked changes are committed.
    /// </summary>
    private async Task CriaProdutoAsync(AddProdutoCommand request, int idPrdMercadologico, CancellationToken cancellationToken)
    {
        var prdArtigo = await xv.PrdArtigos
            .Include(i => i.PrdArtigoCanalVenda)
            .Include(i => i.PrdArtigoVarianteValors)
            .Include(i => i.PrdArtigoBandeiras)
            .FirstOrDefaultAsync(i => i.IdBeltaro == request.IdBeltaro && i.CodArtigo == request.CodArtigo, cancellationToken);

        // A new article is only added to the tracked set, so its IdArtigo is not yet generated.
        // Children below are linked through the navigation collections rather than by id.
        if (prdArtigo is null)
        {
            prdArtigo = new PrdArtigo
            {
                IdBeltaro = request.IdBeltaro,
                CodArtigo = request.CodArtigo,
                IdClasFiscal = request.IDClasFiscal,
                IdPrdMercadologico = idPrdMercadologico,
                DescArtigo = request.DescArtigo,
                DescArtigoResumido = request.DescArtigoResumido,
                Ativo = true,
                IndicaArtigoVarejo = request.FormatoVarejo,
                IndicaArtigoAtacado = request.FormatoAtacado,
                IndicaArtigoEstocavel = true,
                IndicaGradeParcialEstq = false,
            };
            xv.PrdArtigos.Add(prdArtigo);
        }

        // With an explicit channel list, only the requested channels are linked. Without one,
        // every channel of the IdBeltaro is linked.
        if (request.CanalVenda is not null && request.CanalVenda.Any())
        {
            foreach (var item in request.CanalVenda)
            {
                // Both queries use FirstAsync, so the request fails with an exception when no
                // matching active channel exists rather than skipping it.
                var idCanalVenda = await xv.LjvCanalVenda
                    .Where(i => i.IdBeltaro == prdArtigo.IdBeltaro && i.Ativo == true)
                    .Select(i => i.IdLjvCanalVenda)
                    .FirstAsync();

                var idLjvCanalVenda = await xv.LjvCanalVenda
                    .Where(i => i.IdBeltaro == prdArtigo.IdBeltaro
                        && i.IdLjvcodPlat == item.Codigo
                        && i.IdLjvcodPlat == idCanalVenda
                        && i.Ativo == true)
                    .Select(i => i.IdLjvCanalVenda)
                    .FirstAsync(cancellationToken);

                if (idLjvCanalVenda != 0)
                {
                    var prdArtigoCanalVenda = new PrdArtigoCanalVendum()
                    {
                        IdBeltaro = prdArtigo.IdBeltaro,
                        IdLjvCanalVenda = idLjvCanalVenda
                    };
                    prdArtigo.PrdArtigoCanalVenda.Add(prdArtigoCanalVenda);
                }
            }
        }
        else
            await CriaArtigoCanalVenda(prdArtigo);

        // Attributes and variant values are built only when SKU details are present.
        // ObterProdutoBase is called again for each step instead of being reused.
        if (request.SkuDetalheProduto is not null)
        {
            await CriaPrdArtigoAtributo(prdArtigo, await ObterProdutoBase(request), cancellationToken);

            await CriaPrdArtigoVarianteValor(prdArtigo, request.SkuDetalheProduto.SKUs, await ObterProdutoBase(request), cancellationToken);
        }

        // SKUs need both SkuDetalheProduto and its SKUs list. The attribute steps above only check
        // SkuDetalheProduto, so they still run when SKUs is null.
        if (request.SkuDetalheProduto is not null && request.SkuDetalheProduto.SKUs is not null)
            await CriaProdutoSku(prdArtigo, request, (await ObterProdutoBase(request)).AtributosDefinicao);

        // The cast to int? makes "no matching network" come back as null instead of 0. This lets
        // HasValue tell a missing row apart from an id of 0.
        int? idRedeEmpresa = await xv.LxAdmRedeEmpresas
            .Where(i => i.IdBeltaro == request.IdBeltaro
                && i.Inativo == false
                && i.IndicaIntegradoMatriz == false)
            .Select(i => (int?)i.IdRedeEmpresa)  // CAST COMO nullable
            .FirstOrDefaultAsync();

        if (idRedeEmpresa.HasValue)
        {
            // Here FirstOrDefaultAsync returns 0 when there is no default banner, and in that case
            // the banner step is skipped entirely.
            int idBandeiraRedePadrao = await xv.TbcBandeiraRedes
                .Where(i => i.IdRedeEmpresa == idRedeEmpresa.Value && i.IndicaBandeiraPadrao == true)
                .Select(i => i.IdBandeiraRede)
                .FirstOrDefaultAsync(cancellationToken);
            if (idBandeiraRedePadrao != 0)
            {
                var bandeirasExistentes = await ObterBandeirasExistentesAsync(request.IdBeltaro);

                // A null or empty banner list in the request falls back to linking only the
                // default banner.
                CriaTbcBandeiraRede(prdArtigo, idBandeiraRedePadrao,
                    request.SkuDetalheProduto?.BandeirasRede ?? [],
                    bandeirasExistentes);
            }
        }
    }

    /// <summary>
    /// Links every channel of the IdBeltaro, active or not, and skips channels already in the
    /// article's collection, so it is idempotent on repeated runs.
    /// </summary>
    private async Task CriaArtigoCanalVenda(PrdArtigo prdArtigo)
    {
        var canalVendas = await xv.LjvCanalVenda
               .Where(i => i.IdBeltaro == prdArtigo.IdBeltaro)
               .Select(i => i.IdLjvCanalVenda)
               .ToListAsync();

        foreach (var canalVenda in canalVendas)
        {
            var prdArtigoCanalVenda = prdArtigo.PrdArtigoCanalVenda.FirstOrDefault(i => i.IdLjvCanalVenda == canalVenda);
            if (prdArtigoCanalVenda is null)
            {
                prdArtigoCanalVenda = new PrdArtigoCanalVendum
                {
                    IdBeltaro = prdArtigo.IdBeltaro,
                    IdLjvCanalVenda = canalVenda
                };
                prdArtigo.PrdArtigoCanalVenda.Add(prdArtigoCanalVenda);
            }
        }
    }

    /// <summary>
    /// Only COR and MARCA resolve a real attribute id. GRUPO and TAMANHO leave idAtributo at 0, and
    /// any other definition name throws.
    /// </summary>
    private async Task CriaPrdArtigoAtributo(PrdArtigo prdArtigo, ProdutoBaseInfo produtoBaseInfo, CancellationToken cancellationToken)
    {
        if (produtoBaseInfo.AtributosDefinicao.Count >= 1)
            foreach (var item in produtoBaseInfo.AtributosDefinicao)
            {
                int idAtributo = 0;
                switch (item.DescAtributoDefinicao.ToUpperInvariant())
                {
                    case "GRUPO":
                        break;
                    case "TAMANHO":
                        break;
                    case "COR":
                        {
                            // The colour is taken from the first SKU only, so a multi-colour
                            // article gets the article-level colour attribute from that SKU.
                            var codigoBarra = produtoBaseInfo.PrdSKUProduto.First();
                            // The match is on either the code or the description. If nothing
                            // matches, idAtributo stays 0 and a link with IdAtributo 0 is still
                            // added.
                            idAtributo = await xv.TcsAtributos
                                .Where(x => x.IdAtributoDefinicao == item.IdAtributoDefinicao
                                && (x.CodAtributo == codigoBarra.Cor || x.DescAtributo == codigoBarra.Cor))
                                .Select(x => x.IdAtributo)
                                .FirstOrDefaultAsync(cancellationToken);
                        }
                        break;
                    case "MARCA":
                        {
                            idAtributo = await xv.TcsAtributos
                                .Where(x => x.IdAtributoDefinicao == item.IdAtributoDefinicao
                                        && (x.CodAtributo == produtoBaseInfo.CodMarca
                                            || x.DescAtributo == produtoBaseInfo.BaseMarca))
                                .Select(x => x.IdAtributo)
                                .FirstOrDefaultAsync(cancellationToken);
                        }
                        break;
                    default:
                        throw new AppException("CriaPrdArtigoAtributo Error: Tipo de Atributo não tratado!");
                }
                // The duplicate check compares by attribute id and definition, so re-running the
                // same request adds no second link.
                var prdArtigoAtributo = prdArtigo.PrdArtigoAtributo.FirstOrDefault(i => i.IdAtributo == idAtributo && i.IdAtributoDefinicao == item.IdAtributoDefinicao);

                if (prdArtigoAtributo is null)
                {
                    prdArtigoAtributo = new PrdArtigoAtributo()
                    {
                        IdBeltaro = prdArtigo.IdBeltaro,
                        IdAtributo = idAtributo,
                        IdAtributoDefinicao = item.IdAtributoDefinicao
                    };
                    prdArtigo.PrdArtigoAtributo.Add(prdArtigoAtributo);
                }
            }
    }

    private async Task CriaPrdArtigoVarianteValor(
        PrdArtigo prdArtigo,
        List<SkuDefinicaoCor> listDefinicaoCor,
        ProdutoBaseInfo produtoBaseInfo,
        CancellationToken cancellationToken)
    {
        // Obtém o ID da definição de tamanho
        var definicaoTamanho = produtoBaseInfo.AtributosDefinicao
            .Select(x => new { x.IdAtributoDefinicao, x.DescAtributoDefinicao })
            .First(x => x.DescAtributoDefinicao == nomeAtributoTamanho)
            .IdAtributoDefinicao;

        var atributosTam = await xv.TcsAtributos
            .AsNoTracking()
            .Select(x => new TcsAtributo { IdAtributoDefinicao = x.IdAtributoDefinicao, CodAtributo = x.CodAtributo, IdAtributo = x.IdAtributo })
            .Where(x => x.IdAtributoDefinicao == definicaoTamanho)
            .ToListAsync(cancellationToken);

        // Collapses SKUs of all colours into one entry per size value. For example, SKUs A/P, B/P
        // and C/M give two entries: P with CodSku "A, B", and M with "C". Definicao2,
        // DescricaoValor2 and Posicao come from the first SKU of each group.
        var listDefinicaoTam = listDefinicaoCor
            .SelectMany(x => x.SKUProdutos)
            .GroupBy(sku => sku.Valor2)
            .Select(group => new SkuProduto()
            {
                CodSku = string.Join(", ", group.Select(sku => sku.CodSku)),
                Definicao2 = group.First().Definicao2,
                Valor2 = group.Key,
                DescricaoValor2 = group.First().DescricaoValor2,
                Posicao = group.First().Posicao,
            })
            .ToList();

        // Colours are processed before sizes. Both only add to PrdArtigoVarianteValors, while the
        // size step also writes grid positions directly through SQL.
        await ProcessaVarianteValorCor(prdArtigo, listDefinicaoCor, produtoBaseInfo.AtributosDefinicao);
        await ProcessaVarianteValorTam(prdArtigo, listDefinicaoTam, atributosTam, definicaoTamanho, produtoBaseInfo.PrdGrade, cancellationToken);
    }

    private async Task ProcessaVarianteValorCor(PrdArtigo prdArtigo, List<SkuDefinicaoCor> listDefinicaoCor, List<AtributoDefinicao> atributosDefinicao)
    {
        // The base product is reloaded by IdBeltaro and CodArtigo alone, because only the SKU
        // barcode colour and image are needed here.
        var produtoBaseInfo = await ObterProdutoBase(new AddProdutoCommand { IdBeltaro = prdArtigo.IdBeltaro, CodArtigo = prdArtigo.CodArtigo });

        var definicaoCor = atributosDefinicao
            .Select(x => new { x.IdAtributoDefinicao, x.DescAtributoDefinicao })
            .First(x => x.DescAtributoDefinicao == "COR")
            .IdAtributoDefinicao;

        foreach (var definicao in listDefinicaoCor)
        {
            var codSku = definicao.SKUProdutos.First().CodSku;
            // First throws if a SKU code from the request is not among the base product's SKUs.
            var codBar = produtoBaseInfo.PrdSKUProduto.First(i => i.CodSku == codSku);

            var atributo = await xv.TcsAtributos
                .FirstOrDefaultAsync(i => (i.CodAtributo == codBar.Cor && i.IdAtributoDefinicao == definicaoCor) || (i.DescAtributo == codBar.Cor && i.IdAtributoDefinicao == definicaoCor))
                ?? throw new AppException("ProcessaVarianteValorCor Error: Atributo Cor não encontrado!");

            // An existing colour variant keeps its label and only has its image refreshed, while a
            // new one takes Valor2 of the colour entry as its label.
            var variantValor = prdArtigo.PrdArtigoVarianteValors.FirstOrDefault(x => x.IdAtributo == atributo.IdAtributo && x.IdAtributoDefinicao == definicaoCor);
            if (variantValor == null)
            {
                var novoVariantValor = new PrdArtigoVarianteValor
                {
                    IdBeltaro = prdArtigo.IdBeltaro,
                    IdAtributoDefinicao = definicaoCor,
                    IdAtributo = atributo.IdAtributo,
                    Label = definicao.Valor2,
                    Imagem = codBar.ImageId
                };

                prdArtigo.PrdArtigoVarianteValors.Add(novoVariantValor);
            }
            else
            {
                variantValor.Imagem = codBar.ImageId;
            }
        }
    }

    private async Task ProcessaVarianteValorTam(
        PrdArtigo prdArtigo,
        List<SkuProduto> listDefinicaoTam,
        List<TcsAtributo> atributosTam,
        int definicaoTamanho,
        PrdGrade prdGrade,
        CancellationToken cancellationToken)
    {
        // Same pattern as in CriaTcsAtributo, but here a duplicate surfaces as error 2601
        // (duplicate key in a unique index). That one is ignored so that two requests racing on
        // the same grid position do not fail each other.
        var sql = @"IF NOT EXISTS 
                            (SELECT 1 FROM LX_PRD.PRD_GRADE_POSICAO 
                                WHERE ID_GRADE = @IDGRADE AND ID_ATRIBUTO = @IDATRIBUTO AND POSICAO = @POSICAO 
                                AND ID_BELTARO = @IDLINX)
                            BEGIN TRY
	                            INSERT INTO LX_PRD.PRD_GRADE_POSICAO (ID_BELTARO, ID_GRADE, ID_ATRIBUTO, POSICAO)
	                                VALUES (@IDLINX, @IDGRADE, @IDATRIBUTO, @POSICAO)
                            END TRY
							BEGIN CATCH
							    IF (ERROR_NUMBER() = 2601 AND ERROR_SEVERITY() = 14)
								    RETURN
                                ELSE
								    THROW
							END CATCH;
                            ";

        foreach (var tam in listDefinicaoTam)
        {
            // Entries whose Definicao2 is not the size definition are skipped silently.
            if (tam.Definicao2 == nomeAtributoTamanho)
            {
                // IsEqualTo is used instead of == to compare the stored code with the requested
                // size value.
                var atributoTam = atributosTam.FirstOrDefault(x => x.CodAtributo.IsEqualTo(tam.Valor2))
                    ?? throw new AppException("ProcessaVarianteValorTam Error: Atributo tamanho não encontrado!");

                var variantValorTam = prdArtigo.PrdArtigoVarianteValors.FirstOrDefault(x => x.IdAtributo == atributoTam.IdAtributo && x.IdAtributoDefinicao == definicaoTamanho);
                if (variantValorTam == null)
                {
                    var novoVariantValor = new PrdArtigoVarianteValor
                    {
                        IdBeltaro = prdArtigo.IdBeltaro,
                        IdAtributoDefinicao = definicaoTamanho,
                        IdAtributo = atributoTam.IdAtributo,
                        Label = tam.DescricaoValor2
                    };

                    prdArtigo.PrdArtigoVarianteValors.Add(novoVariantValor);
                }

                //Trata Posição das grades
                var prdGradePosicao = prdGrade.PrdGradePosicaos
                    .FirstOrDefault(i => i.IdAtributo == atributoTam.IdAtributo && i.Posicao == tam.Posicao);
                if (prdGradePosicao is null)
                {
                    SqlParameter[] sqlParameters =
                    [
                        new("IDLINX", SqlDbType.Int) { Value = prdArtigo.IdBeltaro },
                        new("IDGRADE", SqlDbType.Int) { Value = prdArtigo.IdGrade },
                        new("IDATRIBUTO", SqlDbType.Int) { Value = atributoTam.IdAtributo },
                        new("POSICAO", SqlDbType.TinyInt) { Value = tam.Posicao },
                    ];

                    await xw.ExecuteSqlRawAsync(sql, sqlParameters, cancellationToken);
                }
            }
        }
    }

    /// <summary>
    /// Either the default banner alone or exactly the requested banners end up linked. In both
    /// cases every other existing link is removed from the collection.
    /// </summary>
    private static void CriaTbcBandeiraRede(PrdArtigo prdArtigo, int idBandeiraRedePadrao, List<BandeiraRede> bandeirasRequest, Dictionary<string, int> bandeirasExistentes)
    {
        if (bandeirasRequest is null || bandeirasRequest.Count == 0)
        {
            // fluxo padrão: envia a bandeira padrão como "S"
            ProcessarBandeiraPadraoAsync(prdArtigo, idBandeiraRedePadrao);
            return; // já fez o comportamento padrão
        }

        // fluxo customizado: usa a lista vinda do request
        ProcessarBandeirasCustomizadasAsync(prdArtigo, bandeirasRequest, bandeirasExistentes);
    }

    /// <summary>
    /// ToDictionaryAsync throws if two active banners of the IdBeltaro share the same description.
    /// </summary>
    private async Task<Dictionary<string, int>> ObterBandeirasExistentesAsync(int idBeltaro)
    {
        return await xv.TbcBandeiraRedes
            .Where(x => x.IdBeltaro == idBeltaro && x.Inativo == false)
            .Select(x => new { x.DescBandeiraRede, x.IdBandeiraRede })
            .ToDictionaryAsync(x => x.DescBandeiraRede, x => x.IdBandeiraRede);
    }

    private static void ProcessarBandeiraPadraoAsync(PrdArtigo prdArtigo, int idBandeiraRedePadrao)
    {
        var prdArtigoBandeira = prdArtigo.PrdArtigoBandeiras.FirstOrDefault(i => i.IdBeltaro == prdArtigo.IdBeltaro && i.IdArtigo == prdArtigo.IdArtigo && i.IdBandeiraRede == idBandeiraRedePadrao);
        if (prdArtigoBandeira is null)
        {
            prdArtigoBandeira = new PrdArtigoBandeira()
            {
                IdBeltaro = prdArtigo.IdBeltaro,
                IdBandeiraRede = idBandeiraRedePadrao
            };

            prdArtigo.PrdArtigoBandeiras.Add(prdArtigoBandeira);
        }

        // Passing only the default banner makes the removal step drop every other banner link of
        // the article.
        var vinculadas = new List<PrdArtigoBandeira> { prdArtigoBandeira };
        RemoveBandeirasNaoVinculadas(prdArtigo, vinculadas);
    }

    private static void RemoveBandeirasNaoVinculadas(PrdArtigo prdArtigo, List<PrdArtigoBandeira> vinculadas)
    {
        // Links are matched on IdBeltaro and IdBandeiraRede only. The article id is ignored
        // because new links do not have one yet.
        var paraRemover = prdArtigo.PrdArtigoBandeiras
            .Where(pb => !vinculadas.Any(v => v.IdBeltaro == pb.IdBeltaro && v.IdBandeiraRede == pb.IdBandeiraRede))
            .ToList();

        foreach (var item in paraRemover)
        {
            prdArtigo.PrdArtigoBandeiras.Remove(item);
        }
    }

    private static void ProcessarBandeirasCustomizadasAsync(PrdArtigo prdArtigo, List<BandeiraRede> bandeirasRequest, Dictionary<string, int> bandeirasExistentes)
    {
        var vinculadas = bandeirasRequest
            .Select(b => new PrdArtigoBandeira
            {
                IdBeltaro = prdArtigo.IdBeltaro,
                IdBandeiraRede = bandeirasExistentes[b.DescBandeiraRede]
            })
            .ToList();

        // ToList takes a snapshot first, so the collection being checked is not modified while it
        // is enumerated.
        foreach (var item in vinculadas.Where(v => !prdArtigo.PrdArtigoBandeiras.Any(pb => pb.IdBeltaro == v.IdBeltaro && pb.IdBandeiraRede == v.IdBandeiraRede)).ToList())
        {
            prdArtigo.PrdArtigoBandeiras.Add(item);
        }

        RemoveBandeirasNaoVinculadas(prdArtigo, vinculadas);
    }

    #region "ProdutoSKU"
    /// <summary>
    /// Runs once per SKU in the request. A SKU is looked up by article and code, created if
    /// missing, and its colour and size definitions and values are then always overwritten.
    /// </summary>
    private async Task CriaProdutoSku(PrdArtigo prdArtigo, AddProdutoCommand request, List<AtributoDefinicao> atributosDefinicao)
    {
        foreach (var sku in request.SkuDetalheProduto.SKUs)
        {
            var prdSkuProduto = await xv.PrdSkuProdutos
                .Include(i => i.PrdSkuCodigoBarras)
                .Include(i => i.PrdSkuPreco)
                .Include(i => i.PrdSkuExterno)
                .Include(i => i.PrdSkuFornecedorPrioritario)
                .Include(i => i.PrdSkuFrase)
                .Include(i => i.PrdSkuFornecedors)
                .FirstOrDefaultAsync(i => i.IdBeltaro == prdArtigo.IdBeltaro
                            && i.IdArtigo == prdArtigo.IdArtigo
                            && i.CodSkuProduto == sku.CodSku);

            if (prdSkuProduto is null)
            {
                prdSkuProduto = new PrdSkuProduto
                {
                    IdBeltaro = prdArtigo.IdBeltaro,
                    CodSkuProduto = sku.CodSku,
                    Inativo = request.Status == SituacaoCadastro.Inativo,
                    IdRedeEmpresa = request.IdRedeEmpresa,
                    IndicaSkuIntegrado = request.IdRedeEmpresa.HasValue
                };
                prdArtigo.PrdSkuProdutos.Add(prdSkuProduto);
            }

            var skuDefinicao = request.SkuDetalheProduto.DefinicaoGrade.First(i => i.Definicao == "SKU");
            prdSkuProduto.IdSkuDefinicao = skuDefinicao.IdSkuDefinicao;

            var valorCor = atributosDefinicao.First(i => i.DescAtributoDefinicao.Equals("COR", StringComparison.OrdinalIgnoreCase));
            prdSkuProduto.IdSkuDef1 = valorCor.IdAtributoDefinicao;

            // Valor1 and Valor2 must be integer strings, otherwise int.Parse throws. Parsing and
            // reformatting normalises leading zeros: "007" is looked up as "7".
            var codAtributoCor = int.Parse(sku.Valor1);
            // FirstAsync throws when no attribute has that code under the definition.
            prdSkuProduto.IdSkuVal1 = await xv.TcsAtributos
                                            .Where(i => i.IdBeltaro == request.IdBeltaro && i.CodAtributo == codAtributoCor.ToString()
                                                && i.IdAtributoDefinicao == valorCor.IdAtributoDefinicao)
                                            .Select(i => i.IdAtributo)
                                            .FirstAsync();

            var valorTam = atributosDefinicao.First(i => i.DescAtributoDefinicao.Equals("TAMANHO", StringComparison.OrdinalIgnoreCase));
            prdSkuProduto.IdSkuDef2 = valorTam.IdAtributoDefinicao;

            var codAtributoTam = int.Parse(sku.Valor2);
            prdSkuProduto.IdSkuVal2 = await xv.TcsAtributos
                                            .Where(i => i.IdBeltaro == request.IdBeltaro && i.CodAtributo == codAtributoTam.ToString()
                                                && i.IdAtributoDefinicao == valorTam.IdAtributoDefinicao)
                                            .Select(i => i.IdAtributo)
                                            .FirstAsync();

            CriaOuAtualizaSkuExterno(prdSkuProduto, sku.SkuExternos);
            await CriaOuAtualizaSkuCodigoBarra(prdSkuProduto, sku.SkuCodBarras);
        }
    }

    /// <summary>
    /// External codes are matched by CodSkuExterno. Existing ones only get CodPadrao updated, and
    /// codes absent from the request are kept.
    /// </summary>
    private static void CriaOuAtualizaSkuExterno(PrdSkuProduto prdSkuProduto, List<SkuExterno> skuExternos)
    {
        foreach (var skuExterno in skuExternos)
        {
            var prdSkuExterno = prdSkuProduto.PrdSkuExterno.FirstOrDefault(i => i.CodSkuExterno == skuExterno.CodSkuExterno);
            if (prdSkuExterno is null)
            {
                prdSkuExterno = new PrdSkuExterno
                {
                    CodSkuExterno = skuExterno.CodSkuExterno
                };
                prdSkuProduto.PrdSkuExterno.Add(prdSkuExterno);
            }
            prdSkuExterno.CodPadrao = skuExterno.CodPadrao;
        }
    }

    private async Task CriaOuAtualizaSkuCodigoBarra(PrdSkuProduto prdSkuProduto, List<SkuBarra> skuBarras)
    {
        // Entries are filtered on CodSkuBarra but matched and stored by CodigoBarra. Trimming on
        // both sides keeps padded stored values from producing duplicates.
        foreach (var skuBarra in skuBarras.Where(x => !string.IsNullOrWhiteSpace(x.CodSkuBarra)))
        {
            var prdSkuCodigoBarra = prdSkuProduto.PrdSkuCodigoBarras.FirstOrDefault(i => i.CodigoBarra.SafeTrim() == skuBarra.CodigoBarra.SafeTrim());
            if (prdSkuCodigoBarra is null)
            {
                prdSkuCodigoBarra = new PrdSkuCodigoBarra()
                {
                    CodigoBarra = skuBarra.CodigoBarra,
                    IndicaAlternativo = false
                };
                prdSkuProduto.PrdSkuCodigoBarras.Add(prdSkuCodigoBarra);
            }

            prdSkuCodigoBarra.IdBeltaro = prdSkuProduto.IdBeltaro;
            prdSkuCodigoBarra.Inativo = skuBarra.Inativo;
            prdSkuCodigoBarra.LxTipoCodigoBarra = (byte)skuBarra.TipoCodBar;
            // The code is stored trimmed even when the entry already existed, so a padded stored
            // value is normalised on update.
            prdSkuCodigoBarra.CodigoBarra = skuBarra.CodigoBarra?.SafeTrimUnicode();
            prdSkuCodigoBarra.IndicaGtinFiscal = EhTipoCodBarGtin(skuBarra.TipoCodBar, skuBarra.CodigoBarraPadrao);

            // Supplier links are handled per barcode, after the barcode row itself is in place.
            await CriaOuAtualizaPrdSkuFornecedor(prdSkuProduto, skuBarra.PrdSkuFornecedores);
        }
    }

    #endregion
}
