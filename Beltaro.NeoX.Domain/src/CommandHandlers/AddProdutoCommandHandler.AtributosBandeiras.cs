/*
 * Builds and reconciles an article's child records while a product is being added: system
 * attributes, sales channels, colour and size variant values, grid positions, store-network flags
 * ("bandeiras"), external SKU codes and barcodes. Most methods edit the tracked navigation
 * collections of the PrdArtigo or PrdSkuProduto they receive, so those changes are only stored
 * when the caller saves the shared `_context`. CriaTcsAtributo and ProcessaVarianteValorTam
 * instead run guarded INSERT statements through `_sqlExecuteRepository` at once, outside that
 * change tracking. Reconciling methods look for an existing child before adding one, so running
 * them again on the same article adds no duplicates.
 */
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
    /// Inserts a top-level attribute (no ID_ATRIBUTO_SUPERIOR) for the given IdBeltaro and
    /// definition, unless one with the same code already exists.
    /// </summary>
    private async Task CriaTcsAtributo(int idBeltaro, int idAtributoDefinicao, string codAtributo, string descAtributo, CancellationToken cancellationToken)
    {
        // The NOT EXISTS check and the TRY/CATCH both guard against duplicates. If a concurrent
        // insert lands between the check and the INSERT, the CATCH returns quietly only for the
        // one error number and severity it tests, and any other error is rethrown to the caller.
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

        // The types and sizes must fit the table columns: the code is sent as Char(10) and the
        // description as VarChar(60). The description fills both DESC_ATRIBUTO and
        // DESC_ATRIBUTO_RESUMIDO.
        SqlParameter[] sqlParameters =
        [
            new("IDLINX", SqlDbType.Int) { Value = idBeltaro },
            new("IDATRIBUTODEFINICAO", SqlDbType.SmallInt) { Value = idAtributoDefinicao },
            new("CODATRIBUTO", SqlDbType.Char, 10) { Value = codAtributo },
            new("DESCATRIBUTO", SqlDbType.VarChar, 60) { Value = descAtributo }
        ];

        await _sqlExecuteRepository.ExecuteSqlRawAsync(sql, sqlParameters, cancellationToken);
    }

    /// <summary>
    /// Links every channel of the IdBeltaro, active or not, and skips channels already in the
    /// article's collection, so it is idempotent on repeated runs.
    /// </summary>
    private async Task CriaArtigoCanalVenda(PrdArtigo prdArtigo)
    {
        var canalVendas = await _context.LjvCanalVenda
               .Where(i => i.IdBeltaro == prdArtigo.IdBeltaro)
               .Select(i => i.IdLjvCanalVenda)
               .ToListAsync();

        foreach (var canalVenda in canalVendas)
        {
            // Channels are only added here and never removed, so an article keeps links the
            // IdBeltaro no longer lists.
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

    private async Task CriaPrdArtigoAtributo(PrdArtigo prdArtigo, ProdutoBaseInfo produtoBaseInfo, CancellationToken cancellationToken)
    {
        // Collects up to eight attribute ids from the mercadológico and drops the nulls. For
        // example, the values 5, null, 9 and five more nulls give the list [5, 9].
        List<int> listaAtributos = new List<int?>
        {
            produtoBaseInfo.PrdMercadologico.IdAtributo01,
            produtoBaseInfo.PrdMercadologico.IdAtributo02,
            produtoBaseInfo.PrdMercadologico.IdAtributo03,
            produtoBaseInfo.PrdMercadologico.IdAtributo04,
            produtoBaseInfo.PrdMercadologico.IdAtributo05,
            produtoBaseInfo.PrdMercadologico.IdAtributo06,
            produtoBaseInfo.PrdMercadologico.IdAtributo07,
            produtoBaseInfo.PrdMercadologico.IdAtributo08
        }.Where(a => a.HasValue).Select(a => a.Value).ToList();

        // Loads only the attribute rows whose ids are in the list. AsNoTracking is used because
        // these rows are only read, and their ids are copied into new link entities.
        var tcsAtributosFiltrados = await _context.TcsAtributos.AsNoTracking()
            .Where(x => listaAtributos.Contains(x.IdAtributo))
            .ToListAsync(cancellationToken);

        foreach (var atributo in tcsAtributosFiltrados)
        {
            // Busca definição de atributo correspondente ao mercadológico
            var attDefinicao = produtoBaseInfo.AtributosDefinicao
                .FirstOrDefault(d => d.IdAtributoDefinicao == atributo.IdAtributoDefinicao);

            // Verifica se a definição existe e se o produto ainda não possui esse atributo
            if (attDefinicao != null &&
                !prdArtigo.PrdArtigoAtributos.Any(i => i.IdAtributo == atributo.IdAtributo))
            {
                // IdBeltaro was set on the item from the request before this runs.
                var attNovo = new PrdArtigoAtributo
                {
                    IdBeltaro = prdArtigo.IdBeltaro,
                    IdAtributoDefinicao = attDefinicao.IdAtributoDefinicao,
                    IdAtributo = atributo.IdAtributo,
                    ValorInformado = null,
                    IndicaAtributoSistema = true
                };

                // The attribute is linked only when produtoBaseInfo also carries its definition.
                // An id whose definition is missing is skipped silently, and the id still stays in
                // listaAtributos.
                prdArtigo.PrdArtigoAtributos.Add(attNovo);
            }
        }


        // Remover atributo cujo IdAtributo NÃO pertence aos permitidos pelo mercadológico
        var atributosParaRemover = prdArtigo.PrdArtigoAtributos
            .Where(a => !listaAtributos.Contains(a.IdAtributo.GetValueOrDefault()))
            .ToList();

        foreach (var atributo in atributosParaRemover)
        {
            prdArtigo.PrdArtigoAtributos.Remove(atributo);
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

        // The projection into a new TcsAtributo keeps only the definition, code and id that
        // ProcessaVarianteValorTam needs to match sizes by code.
        var atributosTam = await _context.TcsAtributos
            .AsNoTracking()
            .Select(x => new TcsAtributo { IdAtributoDefinicao = x.IdAtributoDefinicao, CodAtributo = x.CodAtributo, IdAtributo = x.IdAtributo })
            .Where(x => x.IdAtributoDefinicao == definicaoTamanho)
            .ToListAsync(cancellationToken);

        // Flattens the SKUs of every colour and makes one entry per size value. For example,
        // colours A and B, each with a size M SKU (A1 and B1), give one M entry with CodSku "A1,
        // B1". Definicao2, DescricaoValor2 and Posicao come from the first SKU in each group.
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

        // Colour values are processed before sizes. Both write into the same
        // PrdArtigoVarianteValors collection.
        await ProcessaVarianteValorCorAsync(prdArtigo, listDefinicaoCor, produtoBaseInfo.AtributosDefinicao);
        await ProcessaVarianteValorTam(prdArtigo, listDefinicaoTam, atributosTam, definicaoTamanho, produtoBaseInfo.PrdGrade, cancellationToken);
    }

    private async Task ProcessaVarianteValorTam(
        PrdArtigo prdArtigo,
        List<SkuProduto> listDefinicaoTam,
        List<TcsAtributo> atributosTam,
        int definicaoTamanho,
        PrdGrade prdGrade,
        CancellationToken cancellationToken)
    {
        // Same guarded-insert pattern as in CriaTcsAtributo, here for a grid position, with its
        // own error number in the CATCH.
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
            // Skips grouped entries whose second definition is not the size definition.
            if (tam.Definicao2 == nomeAtributoTamanho)
            {
                // Every size code must exist among the loaded size attributes. A missing one stops
                // the whole product with an AppException.
                var atributoTam = atributosTam.FirstOrDefault(x => x.CodAtributo.IsEqualTo(tam.Valor2))
                    ?? throw new AppException("ProcessaVarianteValorTam Error: Atributo tamanho não encontrado!");

                // Looks for an existing variant by attribute and size definition, so a size
                // already on the article keeps its current Label.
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

                    // Runs immediately, one statement per missing position, with no wait for the
                    // context's save.
                    await _sqlExecuteRepository.ExecuteSqlRawAsync(sql, sqlParameters, cancellationToken);
                }
            }
        }
    }

    private static void CriaTbcBandeiraRede(PrdArtigo prdArtigo, int idBandeiraRedePadrao, List<BandeiraRede> bandeirasRequest, Dictionary<string, int> bandeirasExistentes)
    {
        // A null or empty request list means the article is linked only to the default network.
        if (bandeirasRequest is null || bandeirasRequest.Count == 0)
        {
            // fluxo padrão: envia a bandeira padrão como "S"
            ProcessarBandeiraPadrao(prdArtigo, idBandeiraRedePadrao);
            return; // já fez o comportamento padrão
        }

        // fluxo customizado: usa a lista vinda do request
        ProcessarBandeirasCustomizadas(prdArtigo, bandeirasRequest, bandeirasExistentes);
    }

    private static void ProcessarBandeiraPadrao(PrdArtigo prdArtigo, int idBandeiraRedePadrao)
    {
        // The lookup also matches IdArtigo. For a new article whose existing links lack that id, a
        // second default link may be added, and RemoveBandeirasNaoVinculadas then keeps both,
        // since it ignores the article id.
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

        // The default link is the only one kept, so every other network link on the article is
        // removed.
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

    private static void ProcessarBandeirasCustomizadas(PrdArtigo prdArtigo, List<BandeiraRede> bandeirasRequest, Dictionary<string, int> bandeirasExistentes)
    {
        // Maps each requested store network to its id by trimmed name. A name missing from
        // bandeirasExistentes throws KeyNotFoundException before any link is changed.
        var vinculadas = bandeirasRequest
            .Select(b => new PrdArtigoBandeira
            {
                IdBeltaro = prdArtigo.IdBeltaro,
                IdBandeiraRede = bandeirasExistentes[b.RedeLoja.Trim()]
            })
            .ToList();

        // ToList fixes the set to add before the loop changes PrdArtigoBandeiras. Existing links
        // are matched on IdBeltaro and IdBandeiraRede only.
        foreach (var item in vinculadas.Where(v => !prdArtigo.PrdArtigoBandeiras.Any(pb => pb.IdBeltaro == v.IdBeltaro && pb.IdBandeiraRede == v.IdBandeiraRede)).ToList())
        {
            prdArtigo.PrdArtigoBandeiras.Add(item);
        }

        // Drops links to networks the request no longer lists, so the article ends with exactly
        // the requested set.
        RemoveBandeirasNaoVinculadas(prdArtigo, vinculadas);
    }

    #region "ProdutoSKU"
    private static void CriaOuAtualizaSkuExterno(PrdSkuProduto prdSkuProduto, List<SkuExterno> skuExternos)
    {
        foreach (var skuExterno in skuExternos)
        {
            // External codes are matched by exact CodSkuExterno and are never removed. Codes
            // missing from the request stay on the SKU.
            var prdSkuExterno = prdSkuProduto.PrdSkuExterno.FirstOrDefault(i => i.CodSkuExterno == skuExterno.CodSkuExterno);
            if (prdSkuExterno is null)
            {
                prdSkuExterno = new PrdSkuExterno
                {
                    CodSkuExterno = skuExterno.CodSkuExterno
                };
                prdSkuProduto.PrdSkuExterno.Add(prdSkuExterno);
            }
            // Set for both new and existing entries, so the request's CodPadrao always wins.
            prdSkuExterno.CodPadrao = skuExterno.CodPadrao;
        }
    }

    private async Task CriaOuAtualizaSkuCodigoBarra(PrdSkuProduto prdSkuProduto, List<SkuBarra> skuBarras)
    {
        // Entries with a blank CodSkuBarra are skipped, but matching uses CodigoBarra, trimmed on
        // both sides.
        foreach (var skuBarra in skuBarras.Where(x => !string.IsNullOrWhiteSpace(x.CodSkuBarra)))
        {
            var prdSkuCodigoBarra = prdSkuProduto.PrdSkuCodigoBarras.FirstOrDefault(i => i.CodigoBarra.SafeTrim() == skuBarra.CodigoBarra.SafeTrim());
            if (prdSkuCodigoBarra is null)
            {
                // IndicaAlternativo is set to false only when the barcode is created. Existing
                // barcodes keep their flag.
                prdSkuCodigoBarra = new PrdSkuCodigoBarra()
                {
                    CodigoBarra = skuBarra.CodigoBarra,
                    IndicaAlternativo = false
                };
                prdSkuProduto.PrdSkuCodigoBarras.Add(prdSkuCodigoBarra);
            }

            // These fields are overwritten on every run, whether the barcode was just created or
            // matched. The stored CodigoBarra becomes the Unicode-trimmed request value.
            prdSkuCodigoBarra.IdBeltaro = prdSkuProduto.IdBeltaro;
            prdSkuCodigoBarra.Inativo = skuBarra.Inativo;
            // The barcode type enum is cast to byte, so its values must fit in 0–255.
            prdSkuCodigoBarra.LxTipoCodigoBarra = (byte)skuBarra.TipoCodBar;
            prdSkuCodigoBarra.CodigoBarra = skuBarra.CodigoBarra?.SafeTrimUnicode();
            prdSkuCodigoBarra.IndicaGtinFiscal = EhTipoCodBarGtin(skuBarra.TipoCodBar, skuBarra.CodigoBarraPadrao);

            // Suppliers are reconciled once per barcode, each time with that barcode's own
            // supplier list, against the same SKU.
            await CriaOuAtualizaPrdSkuFornecedor(prdSkuProduto, skuBarra.PrdSkuFornecedores);
        }
    }

    #endregion
}
