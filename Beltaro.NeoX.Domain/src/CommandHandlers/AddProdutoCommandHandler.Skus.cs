    /*
     * Creates or updates the SKU rows of a product article from the command's grid of colour
     * entries, each holding size entries. First it resolves the colour and size attribute
     * definitions, the fiscal classification and an optional CEST id, and loads lookups of
     * attributes keyed by trimmed code. Then, for each colour and size pair whose codes both
     * resolve, it finds the article's SKU by code or adds a new one, and copies command data onto
     * it. Each SKU then has its external codes, barcodes and fiscal item updated through the
     * class's helper methods. Existing SKUs and variant values are matched only against the
     * collections already held by prdArtigo.
     */
    using AutoMapper;
    using Beltaro.Engine.AspNetCore.Middleware.Error;
    using Beltaro.Engine.Infrastructure.Abstraction.Handler;
    using Beltaro.NeoX.Domain.Abstraction;
    using Beltaro.NeoX.Domain.Abstraction.Commands;
    using Beltaro.NeoX.Domain.Abstraction.Models.Produto;
    using Beltaro.NeoX.Domain.Ports;
    using Beltaro.NeoX.Domain.Utils;
    using Beltaro.NeoX.Entity;
    using Beltaro.NeoX.Infrastructure.EntityFramework;
    using Microsoft.EntityFrameworkCore;

    namespace Beltaro.NeoX.Domain.CommandHandlers;

    public partial class AddProdutoCommandHandler : ICommandHandler<AddProdutoCommand, bool>
    {
        private async Task CriaOuAtualizaSkus(AddProdutoCommand request, List<AtributoDefinicao> atributosDefinicao, PrdArtigo prdArtigo)
        {
            // Each id is null when no definition carries the expected description.
            int? definicaoCor = atributosDefinicao.FirstOrDefault(x => x.DescAtributoDefinicao == nomeAtributoCor)?.IdAtributoDefinicao;
            int? definicaoTamanho = atributosDefinicao.FirstOrDefault(x => x.DescAtributoDefinicao == nomeAtributoTamanho)?.IdAtributoDefinicao;

            // Only classifications whose Ex TIPI code is null or empty qualify, and an
            // AppException is thrown when none matches the requested code.
            var classifFiscal = await _context.LcfClassificacaoFiscals.AsNoTracking().Select(x => new
                {
                    x.IdClassifFiscal,
                    x.CodClassifFiscal,
                    x.CodExTipi
                })
                .FirstOrDefaultAsync(x => x.CodClassifFiscal == request.ClassifFiscal && (x.CodExTipi == null || x.CodExTipi == "")) ?? throw new AppException($"ClassifFiscal: {request.ClassifFiscal} não encontrado.");

            int? idCest = null;
            if (!string.IsNullOrWhiteSpace(request.IntexCodCest))
            {
                // The CEST is looked up only among links to the resolved classification, and the
                // check below treats an id of 0 as no match.
                idCest = await _context.LcfCodEspecificadorStClassifs.AsNoTracking()
                    .Where(i => i.IdClassifFiscalNavigation.IdClassifFiscal == classifFiscal.IdClassifFiscal && i.IdCestNavigation.CodCest == request.IntexCodCest)
                    .Select(i => i.IdCest)
                    .FirstOrDefaultAsync();

                if (idCest == 0)
                {
                    throw new AppException($"Cod_Cest: {request.IntexCodCest} para a ClassifFiscal: {request.ClassifFiscal} não encontrado.");
                }
            }

            // Keys are trimmed codes compared case-sensitively, unlike the size lookup below.
            var atributosCor = await _context.TcsAtributos.AsNoTracking()
               .Where(x => x.IdAtributoDefinicao == definicaoCor)
               .ToDictionaryAsync(x => x.CodAtributo.Trim());

            // lista/array com TODOS os TcsAtributo de um Definicao
            var atributosTamanho = await _context.TcsAtributos.AsNoTracking()
                .Where(x => x.IdAtributoDefinicao == definicaoTamanho)
                .ToListAsync();

            // Codes that are equal after trimming and ignoring case collapse to the first entry,
            // and a null code becomes "". For example, "P " and "p" share one key.
            var atributosTamanhoDict = atributosTamanho
                .GroupBy(x => (x.CodAtributo ?? "").Trim(), StringComparer.OrdinalIgnoreCase)
                .Select(g => g.First())
                .ToDictionary(x => (x.CodAtributo ?? "").Trim(), x => x, StringComparer.OrdinalIgnoreCase);

            foreach (var skuCor in request.SkuDefinicaoCores)
            {
                // A colour without a matching attribute is skipped together with all its sizes.
                if (!atributosCor.TryGetValue(skuCor.Valor1.SafeTrim(), out var atributoCor))
                {
                    continue;
                }

                foreach (var sku in skuCor.SKUProdutos)
                {
                    // An unknown size skips only this SKU.
                    if (!atributosTamanhoDict.TryGetValue(sku.Valor2.SafeTrim(), out var atributoTamanho))
                    {
                        continue;
                    }

                    // Either variant value is null when the article has none for that attribute.
                    var atributoVariante01 = prdArtigo.PrdArtigoVarianteValors.FirstOrDefault(p => p.IdAtributo == atributoCor.IdAtributo);
                    var atributoVarianteHorizontal = prdArtigo.PrdArtigoVarianteValors.FirstOrDefault(i => i.IdAtributo == atributoTamanho.IdAtributo);

                    var listDescSku = new[] { prdArtigo.DescArtigo, skuCor.Valor1, sku.Valor2 };
                    var listDescFiscal = new[] { request.DescricaoNf, skuCor.Valor1, sku.Valor2 };

                    // Blank parts are dropped and the rest trimmed. For example, "Camisa", " Azul
                    // " and "" give "Camisa Azul".
                    var descSku = string.Join(" ", listDescSku.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p.Trim()));
                    var descFiscal = string.Join(" ", listDescFiscal.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p.Trim()));

                    // The SKU is matched by exact code. A new SKU is added to the article at once,
                    // so a later entry with the same code updates it.
                    var prdSkuProduto = prdArtigo.PrdSkuProdutos.FirstOrDefault(i => i.CodSku == sku.CodSku);
                    if (prdSkuProduto == null)
                    {
                        prdSkuProduto = new PrdSkuProduto();
                        prdArtigo.PrdSkuProdutos.Add(prdSkuProduto);
                    }

                    prdSkuProduto.IdBeltaro = request.IdBeltaro;
                    prdSkuProduto.CodSku = sku.CodSku;
                    prdSkuProduto.DescSku = descSku;
                    prdSkuProduto.RefMarcaFabricante = request.RefMarcaFabricante;
                    // Gross and net weight both take the single command weight.
                    prdSkuProduto.PesoBruto = request.Peso;
                    prdSkuProduto.PesoLiquido = request.Peso;
                    prdSkuProduto.ObsSku = request.ObsArtigo;
                    prdSkuProduto.Inativo = request.Inativo;
                    prdSkuProduto.IdCodOrigemMercadoria = request.IdCodOrigemMercadoria;
                    prdSkuProduto.IdFinalidade = request.IdFinalidade;
                    prdSkuProduto.IdClassifFiscal = classifFiscal?.IdClassifFiscal;
                    prdSkuProduto.IdCest = idCest;

                    prdSkuProduto.CodItemFiscal = sku.CodSku;
                    prdSkuProduto.DescItemFiscal = descFiscal;

                    // Only "K" gives 3. Any other value, null included, gives 1.
                    prdSkuProduto.LxEmbalagem = request.LxIndicadorMercadoria == "K" ? (byte)3 : (byte)1;
                    prdSkuProduto.UsaRfid = request.UsaRfid;
                    prdSkuProduto.IdSkuEx = sku.IdSkuEx;
                    prdSkuProduto.IndicaSkuVenda = true;
                    prdSkuProduto.IndicaSkuCompra = true;
                    prdSkuProduto.PrdVarianteValorHorizontal = atributoVarianteHorizontal;
                    prdSkuProduto.PrdVarianteValor01 = atributoVariante01;

                    // The helpers run after all fields are set. The fiscal item takes its unit and
                    // indicator from the article, not from the command.
                    CriaOuAtualizaSkuExterno(prdSkuProduto, sku.SkuExternos);
                    await this.CriaOuAtualizaSkuCodigoBarra(prdSkuProduto, sku.SkuCodBarras);
                    CriaOuAtualizaPrdSkuItemFiscal(prdSkuProduto, prdArtigo.IdUnidadeMedida, prdArtigo.LxIndicadorMercadoria);
                }
            }
        }
    }
