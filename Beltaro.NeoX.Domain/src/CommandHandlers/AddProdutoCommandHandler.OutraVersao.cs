// Pieces of another version of this handler:
// its command carries SkuDetalheProduto, CanalVenda, IDClasFiscal, IdPrdProduto, IdPrdGrade, CodigoProduto
// and Status, its ProdutoBaseInfo PrdSKUProduto, CodMarca and BaseMarca, its article PrdArtigoAtributo,
// and it keys the banners by description. The 019 AddProdutoCommand and the rest of the class (keyed by
// banner code) have none of these, so this file stays out of the build (see the .csproj). The version in
// the build takes CriaProdutoAsync from .CriaProduto, CriaOuAtualizaSkus from .Skus, ObterBandeirasRedeAsync and
// ProcessaVarianteValorCorAsync from .BandeirasVarianteCor, CriaPrdArtigoAtributo from .AtributosBandeiras, and the colour and size
// attributes from .TcsAtributos.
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
using Beltaro.NeoX.Domain.Abstraction.Exceptions;
using AddProdutoIntegracaoCommand = Beltaro.NeoX.Domain.Abstraction.Commands.AddProdutoCommand;

namespace Beltaro.NeoX.Domain.CommandHandlers;

public partial class AddProdutoCommandHandler : ICommandHandler<AddProdutoCommand, bool>
{
    /// <summary>
    /// Finds or creates the article for IdBeltaro and CodArtigo, then links sales channels,
    /// attributes, colour variants, SKUs and the default banner, in that order. The method itself
    /// never calls SaveChanges, so every new entity here is only added to the context.
    /// </summary>
    private async Task CriaProdutoAsync(AddProdutoCommand request, int idPrdMercadologico, CancellationToken cancellationToken)
    {
        // The children are included so the later duplicate checks on PrdArtigoCanalVenda and
        // PrdArtigoVarianteValors run against what is already stored.
        var prdArtigo = await _context.PrdArtigos
            .Include(i => i.PrdArtigoCanalVenda)
            .Include(i => i.PrdArtigoVarianteValors)
            .Include(i => i.PrdArtigoBandeiras)
            .FirstOrDefaultAsync(i => i.IdBeltaro == request.IdBeltaro && i.CodArtigo == request.CodArtigo, cancellationToken);

        if (prdArtigo is null)
        {
            // A new article starts active and stockable, without partial grid stock. The retail
            // and wholesale flags come from FormatoVarejo and FormatoAtacado.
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
            _context.PrdArtigos.Add(prdArtigo);
        }

        // With an explicit channel list, only the requested channels are linked. Without one,
        // every channel of the IdBeltaro is linked. Channels already linked are skipped either way.
        if (request.CanalVenda is not null && request.CanalVenda.Any())
        {
            foreach (var item in request.CanalVenda)
            {
                var idCanalVenda = await _context.LjvCanalVenda
                    .Where(i => i.IdBeltaro == prdArtigo.IdBeltaro && i.Ativo == true)
                    .Select(i => i.IdLjvCanalVenda)
                    .FirstAsync();

                // FirstAsync throws when no active channel of this IdBeltaro has the platform
                // code, so one unknown code aborts the whole call.
                var idLjvCanalVenda = await _context.LjvCanalVenda
                    .Where(i => i.IdBeltaro == prdArtigo.IdBeltaro
                        && i.IdLjvcodPlat == item.Codigo
                        && i.Ativo == true)
                    .Select(i => i.IdLjvCanalVenda)
                    .FirstAsync(cancellationToken);

                // Links added earlier in this loop are already in the collection, so a channel
                // code sent twice is linked only once.
                if (idLjvCanalVenda != 0 && !prdArtigo.PrdArtigoCanalVenda.Any(i => i.IdLjvCanalVenda == idLjvCanalVenda))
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

        // Attributes are built only when SKU details are present, and variant values only when
        // these also hold a SKUs list. ObterProdutoBase is called again for each step instead of
        // being reused.
        if (request.SkuDetalheProduto is not null)
        {
            // The base product is fetched here and fetched again for each later step that needs
            // it.
            await CriaPrdArtigoAtributo(prdArtigo, await ObterProdutoBase(request), cancellationToken);

            if (request.SkuDetalheProduto.SKUs is not null)
                await CriaPrdArtigoVarianteValor(prdArtigo, request.SkuDetalheProduto.SKUs, await ObterProdutoBase(request), cancellationToken);
        }

        // SKUs need both SkuDetalheProduto and its SKUs list. The attribute step above only checks
        // SkuDetalheProduto, so it still runs when SKUs is null.
        if (request.SkuDetalheProduto is not null && request.SkuDetalheProduto.SKUs is not null)
            await CriaProdutoSku(prdArtigo, request, (await ObterProdutoBase(request)).AtributosDefinicao);

        // Without the cast, finding no active, non-integrated network would give 0. With it, the
        // result is null and the banner step below is skipped.
        int? idRedeEmpresa = await _context.LxAdmRedeEmpresas
            .Where(i => i.IdBeltaro == request.IdBeltaro
                && i.Inativo == false
                && i.IndicaIntegradoMatriz == false)
            .Select(i => (int?)i.IdRedeEmpresa)  // CAST COMO nullable
            .FirstOrDefaultAsync();

        if (idRedeEmpresa.HasValue)
        {
            // A network with no default banner yields 0, and then no banner is linked.
            int idBandeiraRedePadrao = await _context.TbcBandeiraRedes
                .Where(i => i.IdRedeEmpresa == idRedeEmpresa.Value && i.IndicaBandeiraPadrao == true)
                .Select(i => i.IdBandeiraRede)
                .FirstOrDefaultAsync(cancellationToken);
            if (idBandeiraRedePadrao != 0)
            {
                var bandeirasExistentes = await ObterBandeirasExistentesAsync(request.IdBeltaro);

                // A request without SKU details passes an empty banner list, so only the default
                // banner is considered.
                CriaTbcBandeiraRede(prdArtigo, idBandeiraRedePadrao,
                    request.SkuDetalheProduto?.BandeirasRede ?? [],
                    bandeirasExistentes);
            }
        }
    }

    /// <summary>
    /// For each attribute definition of the base product, resolves the attribute id and adds an
    /// article link unless one with the same attribute and definition already exists. The
    /// descriptions are upper-cased invariantly first, so "Cor" and "cor" both take the COR branch.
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
                            // The colour is taken from the first SKU of the base product only, and
                            // First throws when the product has no SKUs.
                            var codigoBarra = produtoBaseInfo.PrdSKUProduto.First();
                            idAtributo = await _context.TcsAtributos
                                .Where(x => x.IdAtributoDefinicao == item.IdAtributoDefinicao
                                && (x.CodAtributo == codigoBarra.Cor || x.DescAtributo == codigoBarra.Cor))
                                .Select(x => x.IdAtributo)
                                .FirstOrDefaultAsync(cancellationToken);
                        }
                        break;
                    case "MARCA":
                        {
                            // A brand matches by code or by description, and FirstOrDefault yields
                            // 0 when neither matches.
                            idAtributo = await _context.TcsAtributos
                                .Where(x => x.IdAtributoDefinicao == item.IdAtributoDefinicao
                                        && (x.CodAtributo == produtoBaseInfo.CodMarca
                                            || x.DescAtributo == produtoBaseInfo.BaseMarca))
                                .Select(x => x.IdAtributo)
                                .FirstOrDefaultAsync(cancellationToken);
                        }
                        break;
                    // Any definition other than the four names listed throws, which aborts the
                    // article's attribute step.
                    default:
                        throw new AppException("CriaPrdArtigoAtributo Error: Tipo de Atributo não tratado!");
                }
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

    /// <summary>
    /// For each colour entry, reads the colour of its first SKU from the base product, finds the
    /// matching colour attribute, and either adds a variant value with label Valor2 and the SKU
    /// image or refreshes the image on the existing one.
    /// </summary>
    private async Task ProcessaVarianteValorCor(PrdArtigo prdArtigo, List<SkuDefinicaoCor> listDefinicaoCor, List<AtributoDefinicao> atributosDefinicao)
    {
        // The base product is reloaded by IdBeltaro and CodArtigo alone, because only the SKU
        // barcode colour and image are needed here.
        var produtoBaseInfo = await ObterProdutoBase(new AddProdutoCommand { IdBeltaro = prdArtigo.IdBeltaro, CodArtigo = prdArtigo.CodArtigo });

        // This comparison is exact, unlike the case-insensitive ones elsewhere: a definition named
        // "Cor" makes First throw.
        var definicaoCor = atributosDefinicao
            .Select(x => new { x.IdAtributoDefinicao, x.DescAtributoDefinicao })
            .First(x => x.DescAtributoDefinicao == "COR")
            .IdAtributoDefinicao;

        foreach (var definicao in listDefinicaoCor)
        {
            // First throws when a colour entry has no SKUs, and a SKU missing from the base
            // product makes the next First throw too.
            var codSku = definicao.SKUProdutos.First().CodSku;
            var codBar = produtoBaseInfo.PrdSKUProduto.First(i => i.CodSku == codSku);

            // The colour can match the attribute's code or its description, but only under the COR
            // definition. When neither matches, an AppException is thrown.
            var atributo = await _context.TcsAtributos
                .FirstOrDefaultAsync(i => (i.CodAtributo == codBar.Cor && i.IdAtributoDefinicao == definicaoCor) || (i.DescAtributo == codBar.Cor && i.IdAtributoDefinicao == definicaoCor))
                ?? throw new AppException("ProcessaVarianteValorCor Error: Atributo Cor não encontrado!");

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
                // An existing variant value only gets its image refreshed. Its label stays as
                // stored.
                variantValor.Imagem = codBar.ImageId;
            }
        }
    }

    /// <summary>
    /// ToDictionaryAsync throws if two active banners of the IdBeltaro share the same description.
    /// </summary>
    private async Task<Dictionary<string, int>> ObterBandeirasExistentesAsync(int idBeltaro)
    {
        // The dictionary is keyed by description, so lookups by banner name must match the stored
        // text exactly. No cancellation token is passed to this query.
        return await _context.TbcBandeiraRedes
            .Where(x => x.IdBeltaro == idBeltaro && x.Inativo == false)
            .Select(x => new { x.DescBandeiraRede, x.IdBandeiraRede })
            .ToDictionaryAsync(x => x.DescBandeiraRede, x => x.IdBandeiraRede);
    }

    /// <summary>
    /// For each requested SKU, finds or creates the SKU under the article by code, sets its colour
    /// and size definitions and values, then updates its external codes and barcodes.
    /// </summary>
    private async Task CriaProdutoSku(PrdArtigo prdArtigo, AddProdutoCommand request, List<AtributoDefinicao> atributosDefinicao)
    {
        foreach (var sku in request.SkuDetalheProduto.SKUs)
        {
            var prdSkuProduto = await _context.PrdSkuProdutos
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
                // A new SKU is inactive when Status is Inativo, and it is marked integrated
                // exactly when IdRedeEmpresa has a value.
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

            // The grid definition must be named exactly "SKU", or First throws.
            var skuDefinicao = request.SkuDetalheProduto.DefinicaoGrade.First(i => i.Definicao == "SKU");
            prdSkuProduto.IdSkuDefinicao = skuDefinicao.IdSkuDefinicao;

            var valorCor = atributosDefinicao.First(i => i.DescAtributoDefinicao.Equals("COR", StringComparison.OrdinalIgnoreCase));
            prdSkuProduto.IdSkuDef1 = valorCor.IdAtributoDefinicao;

            // Valor1 and Valor2 are looked up as given, but an integer string is parsed and
            // reformatted to normalise leading zeros: "007" is looked up as "7", "P" as "P".
            var codAtributoCor = int.TryParse(sku.Valor1, out var cor) ? cor.ToString() : sku.Valor1;
            // FirstAsync throws when no colour attribute of this IdBeltaro has the normalised
            // code, which aborts the remaining SKUs.
            prdSkuProduto.IdSkuVal1 = await _context.TcsAtributos
                                            .Where(i => i.IdBeltaro == request.IdBeltaro && i.CodAtributo == codAtributoCor
                                                && i.IdAtributoDefinicao == valorCor.IdAtributoDefinicao)
                                            .Select(i => i.IdAtributo)
                                            .FirstAsync();

            var valorTam = atributosDefinicao.First(i => i.DescAtributoDefinicao.Equals("TAMANHO", StringComparison.OrdinalIgnoreCase));
            prdSkuProduto.IdSkuDef2 = valorTam.IdAtributoDefinicao;

            // int.TryParse also accepts a sign and surrounding spaces, so "+5" and " 7 " are
            // looked up as "5" and "7".
            var codAtributoTam = int.TryParse(sku.Valor2, out var tam) ? tam.ToString() : sku.Valor2;
            prdSkuProduto.IdSkuVal2 = await _context.TcsAtributos
                                            .Where(i => i.IdBeltaro == request.IdBeltaro && i.CodAtributo == codAtributoTam
                                                && i.IdAtributoDefinicao == valorTam.IdAtributoDefinicao)
                                            .Select(i => i.IdAtributo)
                                            .FirstAsync();

            // External codes and barcodes are handled only after both grid values are set. A
            // failed colour or size lookup therefore leaves them untouched for this SKU.
            CriaOuAtualizaSkuExterno(prdSkuProduto, sku.SkuExternos);
            await CriaOuAtualizaSkuCodigoBarra(prdSkuProduto, sku.SkuCodBarras);
        }
    }

    /// <summary>
    /// Records the size definition for the product in PRD_PRODUTO_EXPANSAO_BELTARO, after an
    /// untracked existence check, with a raw parameterised INSERT. The entity built here is never
    /// added to the context: it only carries values into the parameters.
    /// </summary>
    private async Task CriaAtributoTamanhoSku(List<AtributoDefinicao> atributoDefinicao, AddProdutoIntegracaoCommand request, CancellationToken cancellationToken)
    {
        try
        {
            // Find returns null when no definition has exactly the size name, and the resulting
            // exception is caught below.
            var prdAtributoDefinicao = atributoDefinicao.Find(x => x.DescAtributoDefinicao == nomeAtributoTamanho);
            PrdProdutoExpansaoBeltaro tcsProdutoExpansaoBeltaro = new()
            {
                IdBeltaro = request.IdBeltaro,
                IdPrdProduto = request.IdPrdProduto,
                IdAtributoDefinicao = prdAtributoDefinicao.IdAtributoDefinicao,
                IdGrade = request.IdPrdGrade.Value
            };

            var prdProdutoVarianteExpansaoBeltaro = await _context.PrdProdutoExpansaoBeltaro.AsNoTracking()
                                                                    .FirstOrDefaultAsync(x => x.IdBeltaro == request.IdBeltaro && x.IdPrdProduto == request.IdPrdProduto
                                                                        && x.IdAtributoDefinicao == prdAtributoDefinicao.IdAtributoDefinicao,
                                                                        cancellationToken: cancellationToken);

            if (prdProdutoVarianteExpansaoBeltaro == null)
            {
                string sql = $@"INSERT INTO LX_PRD.PRD_PRODUTO_EXPANSAO_BELTARO 
									    (ID_BELTARO, ID_PRD_PRODUTO, ID_ATRIBUTO_DEFINICAO, ID_GRADE)
	                                    VALUES 
		                                    (@IDLINX, @IDPRDPRODUTO, @IDATRIBUTODEFINICAO, @IDGRADE)";

                // The parameter named IDLINX carries IdBeltaro. Each value is sent as
                // SqlDbType.Int.
                var parameters = new[] {
                    new SqlParameter("IDLINX", SqlDbType.Int) { Value = tcsProdutoExpansaoBeltaro.IdBeltaro },
                    new SqlParameter("IDPRDPRODUTO", SqlDbType.Int) { Value = tcsProdutoExpansaoBeltaro.IdPrdProduto },
                    new SqlParameter("IDATRIBUTODEFINICAO", SqlDbType.Int) { Value = tcsProdutoExpansaoBeltaro.IdAtributoDefinicao },
                    new SqlParameter("IDGRADE", SqlDbType.Int) { Value = tcsProdutoExpansaoBeltaro.IdGrade },
                };

                await _sqlExecuteRepository.ExecuteSqlRawAsync(sql, parameters, cancellationToken: cancellationToken);
            }
        }
        catch (Exception)
        {
            var mensagem = "Não foi possivel atribuir ATRIBUTO TAMANHO produto para o sku/codigo=" + request.CodigoProduto;
            throw new NeoXDomainException(mensagem, EnumHttpStatusCode.InternalServerError);
        }
    }

    /// <summary>
    /// Does the same as the size method for the colour definition, with one difference: a null
    /// IdPrdGrade becomes grid 0 through GetValueOrDefault instead of throwing.
    /// </summary>
    private async Task CriaAtributoCorSku(List<AtributoDefinicao> atributoDefinicao, AddProdutoIntegracaoCommand request, CancellationToken cancellationToken)
    {
        try
        {
            var prdAtributoDefinicao = atributoDefinicao.Find(x => x.DescAtributoDefinicao == nomeAtributoCor);

            PrdProdutoExpansaoBeltaro prdProdutoExpansaoBeltaro = new()
            {
                IdBeltaro = request.IdBeltaro,
                IdPrdProduto = request.IdPrdProduto,
                IdAtributoDefinicao = prdAtributoDefinicao.IdAtributoDefinicao,
                IdGrade = request.IdPrdGrade.GetValueOrDefault()
            };

            var addAtributoProduto = await _context.PrdProdutoExpansaoBeltaro.AsNoTracking()
                                                                .FirstOrDefaultAsync(x => x.IdBeltaro == request.IdBeltaro && x.IdPrdProduto == request.IdPrdProduto
                                                                        && x.IdAtributoDefinicao == prdAtributoDefinicao.IdAtributoDefinicao,
                                                                        cancellationToken: cancellationToken);


            if (addAtributoProduto == null)
            {
                string sql = $@"INSERT INTO LX_PRD.PRD_PRODUTO_EXPANSAO_BELTARO 
									    (ID_BELTARO, ID_PRD_PRODUTO, ID_ATRIBUTO_DEFINICAO, ID_GRADE)
	                                    VALUES 
		                                    (@IDLINX, @IDPRDPRODUTO, @IDATRIBUTODEFINICAO, @IDGRADE)";

                var parameters = new[] {
                    new SqlParameter("IDLINX", SqlDbType.Int) { Value = prdProdutoExpansaoBeltaro.IdBeltaro },
                    new SqlParameter("IDPRDPRODUTO", SqlDbType.Int) { Value = prdProdutoExpansaoBeltaro.IdPrdProduto },
                    new SqlParameter("IDATRIBUTODEFINICAO", SqlDbType.Int) { Value = prdProdutoExpansaoBeltaro.IdAtributoDefinicao },
                    new SqlParameter("IDGRADE", SqlDbType.Int) { Value = prdProdutoExpansaoBeltaro.IdGrade },
                };

                await _sqlExecuteRepository.ExecuteSqlRawAsync(sql, parameters, cancellationToken: cancellationToken);
            }
        }
        catch (Exception)
        {
            // Any failure in this method, cancellation included, turns into this status-500
            // message with the product code.
            var mensagem = "Não foi possivel atribuir ATRIBUTO SKU produto para o sku/codigo=" + request.CodigoProduto;
            throw new NeoXDomainException(mensagem, EnumHttpStatusCode.InternalServerError);
        }
    }
}
