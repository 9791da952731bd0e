/*
 * Builds a Millenium product command from a NeoX product query item: an AutoMapper map from Item
 * to InputData skips produtos, then runs three AfterMap steps in order. PrdProdutos creates the
 * list with a single product command. SkuProduto adds one SKU entry per fiscal barcode to that
 * product. EstruturaMercadologica copies group, category, type, collection and brand codes from
 * the attribute columns returned by Mercadologico. Both later steps reach the product through
 * produtos.FirstOrDefault(), so they depend on PrdProdutos having run first, and the product's
 * fiscal fields are read from the first SKU by GetSkuProduto.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.CommandInput.AddPrdProdutoCommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using System.Collections.Generic;
using System.Linq;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.PrdProdutoRequestQuery;
using static Beltaro.ActiveSync.AzureFunctions.PostDataErp.Extensions.StringExtension;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Millenium;

public class PrdProdutoCommandInputProfile : Profile
{
    public PrdProdutoCommandInputProfile()
    {
        // AutoMapper leaves a null source collection as null in the destination instead of
        // replacing it with an empty one.
        AllowNullCollections = true;
        PrdProdutoviewMap();
    } 

    private void PrdProdutoviewMap()
    {
        // AfterMap actions run in registration order, so the product exists before SKUs and
        // market-structure fields are attached to it.
        CreateMap<Item, InputData>() 
            // Filled by the AfterMap steps.
            .ForMember(d => d.produtos, opt => opt.Ignore())
            .AfterMap(PrdProdutos)
            .AfterMap(SkuProduto)
            .AfterMap(EstruturaMercadologica); 
    }

    private void PrdProdutos(Item src, InputData dest)
    {
        // The list is replaced rather than appended to, so each mapped Item ends with exactly one
        // product command.
        dest.produtos = [];

        // The product code is trimmed and upper-cased, and the CEST description is cut to 200
        // characters. A blank unit symbol becomes null rather than an empty string.
        dest.produtos.Add(new AddProdutoCommand
        { 
            class_prod = "R",
            cod_produto = src.codArtigo.TrimEndIfNotNull().ToUpper(),
            descricao = src.descArtigo.TrimEndIfNotNull(),
            origem_prod = GetSkuProduto(src, nameof(AddProdutoCommand.origem_prod)),
            ncm = GetSkuProduto(src, nameof(AddProdutoCommand.ncm)),
            ncm_cod_cest = GetSkuProduto(src, nameof(AddProdutoCommand.ncm_cod_cest)),
ncm_desc_cest = GetSkuProduto(src, nameof(AddProdutoCommand.ncm_desc_cest)).TruncateToString(200),
ncm_obs = GetSkuProduto(src, nameof(AddProdutoCommand.ncm_obs)),
unidade_uso = !string.IsNullOrWhiteSpace(src.tbcUnidadeMedida.simboloUnidade) ? src.tbcUnidadeMedida.simboloUnidade.TrimEndIfNotNull():null,
            desc_tipo_barra = "INTEGRACAO_UX"
        }); 
    }

    private void SkuProduto(Item src, InputData dest)
    {
        // The first product's SKU list is reset here, so only the SKUs built below end up in it.
        dest.produtos.FirstOrDefault().skus = [];

        // This is a lazy query with one label per variant value, so a label shared by several
        // values appears several times and is scanned again in the loop below.
        var labelsVariante = src.prdArtigoVarianteValors.Select(s => s.tcsAtributoDefinicao.descAtributoDefinicao);

        string codAtributoCor = string.Empty;
        string labelVarianteCor = string.Empty;
        string labelVarianteTamanho = string.Empty; 

        foreach (var item in src.prdSkuProdutos)
        {
            foreach (var labelVariante in labelsVariante)
            {
                // This collects every variant value under the current label, and the SKU's two
                // variant ids are matched against them.
                var pegaVariantes = src.prdArtigoVarianteValors.Where(w => w.tcsAtributoDefinicao.descAtributoDefinicao == labelVariante).ToArray();

                if (pegaVariantes is not null)
                {
                    for (int i = 0; i < pegaVariantes.Length; i++)
                    {
                        // Column 01 identifies the colour value and the horizontal column
                        // identifies the size. For example, with idPrdVarianteValor01 = 5 and
                        // idPrdVarianteValorHorizontal = 9, the value with id 5 sets the colour
                        // code and label, and the value with id 9 sets the size label. The break
                        // stops at the first match within the current label group.
                        if (item.idPrdVarianteValor01 == pegaVariantes[i].idPrdVarianteValor)
                        {
                            // If the value has no tcsAtributo, the colour code becomes null.
                            codAtributoCor = pegaVariantes[i].tcsAtributo?.codAtributo;
                            labelVarianteCor = pegaVariantes[i].label;
                            break;
                        }
                        else if (item.idPrdVarianteValorHorizontal == pegaVariantes[i].idPrdVarianteValor)
                        {
                            labelVarianteTamanho = pegaVariantes[i].label;
                            break;
                        }
                    }
                }
            }

            // Only barcodes flagged indicaGtinFiscal produce an entry, so a SKU with none is left
            // out. A SKU with two such barcodes yields two entries that share the same referencia,
            // taken from idSku.
            foreach (var codigoBarra in item.prdSkuCodigoBarras)
            {
                // A missing weight or dimension is sent as 0, and the size label fills both
                // desc_tamanho and tamanho.
                if (codigoBarra.indicaGtinFiscal)
                    dest.produtos.FirstOrDefault().skus
                        .Add
                        (new AddSkuProdutoCommand
                        {
                            barra = codigoBarra.codigoBarra.TrimEndIfNotNull()?.ToUpper(),
                            referencia = item.idSku.ToString().TrimEndIfNotNull(),
                            cod_cor = codAtributoCor.TrimEndIfNotNull(),
                            desc_cor = labelVarianteCor.TrimEndIfNotNull(),
                            desc_tamanho = labelVarianteTamanho.TrimEndIfNotNull(),
                            peso = (double)(item.pesoBruto ?? 0),
                            tamanho = labelVarianteTamanho.TrimEndIfNotNull(),
                            altura = (double)(item.altura ?? 0),
                            largura = (double)(item.largura ?? 0),
                            comprimento = (double)(item.comprimento ?? 0),
                            obs_sku1 = "Integracao UX"
                        });
            }
        }
    }

    private void EstruturaMercadologica(Item src, InputData dest)
    {
        // Each recognised attribute type sets one description/code pair on the product, and
        // unknown types are ignored. If two columns carry the same type, the later column
        // overwrites the earlier one.
        foreach (var item in Mercadologico(src))
        {
            switch (item.tipoAtributo)
            {
                case "PRODUTOS_GRUPO":
                    // A blank description or code is stored as null rather than as an empty
                    // string.
                    dest.produtos.FirstOrDefault().desc_grupo = !string.IsNullOrWhiteSpace(item.descAtributo) ? item.descAtributo.TrimEndIfNotNull() : null;
                    dest.produtos.FirstOrDefault().cod_grupo = !string.IsNullOrWhiteSpace(item.codAtributo) ? item.codAtributo.TrimEndIfNotNull() : null;
                    break;

                case "PRODUTOS_CATEGORIA":
                    dest.produtos.FirstOrDefault().desc_categoria = !string.IsNullOrWhiteSpace(item.descAtributo) ? item.descAtributo.TrimEndIfNotNull() : null;
                    dest.produtos.FirstOrDefault().cod_categoria = !string.IsNullOrWhiteSpace(item.codAtributo) ? item.codAtributo.TrimEndIfNotNull() : null;
                    break;

                case "PRODUTOS_TIPOS":
                    dest.produtos.FirstOrDefault().desc_tipo = !string.IsNullOrWhiteSpace(item.descAtributo) ? item.descAtributo.TrimEndIfNotNull() : null;
                    dest.produtos.FirstOrDefault().cod_tipo = !string.IsNullOrWhiteSpace(item.codAtributo) ? item.codAtributo.TrimEndIfNotNull() : null;
                    break;

                case "COLECOES":
                    dest.produtos.FirstOrDefault().desc_colecao = !string.IsNullOrWhiteSpace(item.descAtributo) ? item.descAtributo.TrimEndIfNotNull() : null;
                    dest.produtos.FirstOrDefault().cod_colecao = !string.IsNullOrWhiteSpace(item.codAtributo) ? item.codAtributo.TrimEndIfNotNull() : null;
                    break;

                case "PRODUTOS_GRIFFES":
                    dest.produtos.FirstOrDefault().desc_marca = !string.IsNullOrWhiteSpace(item.descAtributo) ? item.descAtributo.TrimEndIfNotNull() : null;
                    dest.produtos.FirstOrDefault().cod_marca = !string.IsNullOrWhiteSpace(item.codAtributo) ? item.codAtributo.TrimEndIfNotNull() : null;
                    break;
            }
        }
    }

    private static string? GetSkuProduto(Item src, string field_)
    {
        // The result stays null when the item has no SKU, the field name has no case, or the
        // related fiscal record is missing.
        string? result = null;

        // Product-level fiscal data is taken only from the first SKU, and the others are not
        // consulted.
        var prdSkuProduto = src.prdSkuProdutos.FirstOrDefault();

        if (prdSkuProduto is not null)
        {
            // The switch keys are AddProdutoCommand property names, which is why callers pass
            // nameof of the target property.
            switch (field_)
            {
                case nameof(AddProdutoCommand.origem_prod):
                    result = prdSkuProduto.lcfOrigemMercadoria?.codOrigemMercadoria;
                    break;
                case nameof(AddProdutoCommand.ncm):
                    result = prdSkuProduto.lcfClassifFiscal?.codClassifFiscal;
                    break;
                case nameof(AddProdutoCommand.ncm_cod_cest):
                    result = prdSkuProduto.lcfCest?.codCest;
                    break;
                case nameof(AddProdutoCommand.ncm_desc_cest):
                    result = prdSkuProduto.lcfCest?.descCest;
                    break;
                case nameof(AddProdutoCommand.ncm_obs):
                    result = prdSkuProduto.lcfClassifFiscal?.descClassifFiscal;
                    break;
            }
        }

        return result;
    }

    /// <summary>
    /// Returns one entry per filled attribute column of the item's first market-structure link, in
    /// column order 01 to 10, or an empty list when there is no link.
    /// </summary>
    public static List<PrdConvertMercadologico> Mercadologico(Item src)
    {
        List<PrdConvertMercadologico> convertMercadologicos = [];

        var mercadologico = src.prdArtigoMercadologicos.FirstOrDefault();
        if (mercadologico is not null)
        {
            var prdMercadologico = mercadologico.idPrdMercadologicoNavigation;

            // PadLeft turns 1..10 into the suffixes 01..10, so the navigation type must expose
            // properties tcsAtributo01 through tcsAtributo10 for the reflection lookup to succeed.
            for (int colunasMercadologico = 1; colunasMercadologico < 11; colunasMercadologico++)
            {
                // Because the value is dynamic, descAtributo, codAtributo and the definition
                // description are resolved at run time, and an empty column is skipped by the null
                // check below.
                dynamic tcsAtributo = prdMercadologico.GetType().GetProperty($"tcsAtributo{colunasMercadologico.ToString().PadLeft(2, '0')}").GetValue(prdMercadologico, null);

                if (tcsAtributo != null)
                {
                    PrdConvertMercadologico convertMercadologico = new ()
                    {
                        descAtributo = tcsAtributo.descAtributo,
                        codAtributo = tcsAtributo.codAtributo,
                        tipoAtributo = tcsAtributo.tcsAtributoDefinicao.descAtributoDefinicao,
                    };
                    convertMercadologicos.Add(convertMercadologico);
                }
            }
        }

        return convertMercadologicos;
    }
}
