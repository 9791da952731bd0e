/*
 * An AutoMapper profile that turns an ERP product view into the command used to add a product,
 * along with maps for its supplier, network and external-code records. Flat product fields are
 * copied member by member, a few through small lookup switches that turn ERP codes into target
 * identifiers. Once those members are set, an after-map step builds the nested SKU tree: colors
 * hold sizes, and each size holds external codes and barcodes, with supplier references under each
 * barcode. Every SKU code in that tree comes from the same helper call with the same inputs, so
 * each nested record carries the code of the SKU it belongs to.
 */
#region

using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Helper;

#endregion

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.UX;

/// <summary>
/// Holds no state of its own; every map is registered while the profile is being constructed.
/// </summary>
public class ProdutoCommandProfile : Profile
{
    /// <summary>
    /// AutoMapper runs this constructor when the profile is added to a configuration, so the maps
    /// exist only from that point on.
    /// </summary>
    public ProdutoCommandProfile() => ProdutoCommandViewMap();

    /// <summary>
    /// Registers the product map and three related maps; the lookup helpers below are called from
    /// inside the map expressions, so they run once per mapped object, not at registration.
    /// </summary>
    private void ProdutoCommandViewMap()
    {
        // Members are filled in the order AutoMapper chooses, and the AfterMap step at the end
        // runs only after all of them. LxIndicadorMercadoria becomes "K" when the source indicator
        // is greater than zero (2 gives "K") and "P" otherwise (0 gives "P"). VariaPrecoSku is
        // true if price varies by either size or color. ValorParametro on the command is always
        // the constant 1, whatever the source holds. NumeroDecimais is ignored, so it keeps
        // whatever the command's constructor gives it.
        CreateMap<ProdutoView, AddProdutoCommand>()
                       // Filled by the AfterMap steps.
                       .ForMember(d => d.SkuDefinicaoCores, opt => opt.Ignore())
                       // Identificadores
                       .ForMember(d => d.IdBeltaro,            opt => opt.MapFrom(s => s.IdBeltaro))
                       .ForMember(d => d.IdMelraviaFiltro,    opt => opt.MapFrom(s => s.IdMelraviaFiltro))              // IdFilial

                       // Sku
                       .ForMember(d => d.CodArtigo,         opt => opt.MapFrom(s => s.Produto))                     // Codigo Produto
                       .ForMember(d => d.DescArtigo,        opt => opt.MapFrom(s => s.DescricaoProduto))            // Descricao
                       .ForMember(d => d.DescricaoNf,       opt => opt.MapFrom(s => s.DescricaoNf))                 // NotaFiscal
                       .ForMember(d => d.RefMarcaFabricante, opt => opt.MapFrom(s => s.RefMarcaFabricante))         // RefAuxiliar
                       .ForMember(d => d.LxIndicadorMercadoria, opt => opt.MapFrom(s => s.IntexIndicadorMercadoria > 0 ? "K" : "P")) // Kit/Mercadoria
                       .ForMember(d => d.DataCadastro,      opt => opt.MapFrom(s => s.DataCadastramento))           // Cadastro
                       .ForMember(d => d.DataAtualizacao,   opt => opt.MapFrom(s => s.DataParaTransferencia))       // Atualizacao
                       .ForMember(d => d.NumeroDecimais,    opt => opt.Ignore())                                    // NumeroDecimais
                       .ForMember(d => d.VariaPrecoSku,     opt => opt.MapFrom(s => s.VariaPrecoTam || s.VariaPrecoCor)) // VariaPreco
                       .ForMember(d => d.CtrlEstoque,       opt => opt.MapFrom(s => s.CtrlEstoque))                 // CtrlEstoque
                       .ForMember(d => d.Peso,              opt => opt.MapFrom(s => s.Peso))                        // Peso
                       .ForMember(d => d.ObsArtigo,         opt => opt.MapFrom(s => s.Obs))                         // Obs
                       .ForMember(d => d.Inativo,           opt => opt.MapFrom(s => s.Inativo))                     // Inativo

                       // Unidade
                       .ForMember(d => d.ObsArtigo,             opt => opt.MapFrom(s => s.Obs))                         // Obs
                       .ForMember(d => d.IntexUnidadeMedida,    opt => opt.MapFrom(s => s.UnidadeMedida))               // UnidMedida
                       .ForMember(d => d.DescStatusArtigo,      opt => opt.MapFrom(s => s.DescStatusArtigo))            // StatusArtigo
                       .ForMember(d => d.IntexStatusArtigo,     opt => opt.MapFrom(s => s.TipoStatusProduto))           // StatusArtigo
                       .ForMember(d => d.IntexCodStatusProduto, opt => opt.MapFrom(s => s.StatusProduto))               // StatusArtigo
                       .ForMember(d => d.IntexCodBandeiraRede,  opt => opt.MapFrom(s => s.RedeLojas))                   // Shopping

                       .ForMember(d => d.IntexGrade, opt => opt.MapFrom(s => s.Grade))                                 // Grade

                       .ForMember(d => d.IdCodOrigemMercadoria, opt => opt.MapFrom(s => DeParaIdCodOrigemMercadoria(s.TributOrigem))) // CodOrigemMercadoria

                       .ForMember(d => d.IntexCodCest,          opt => opt.MapFrom(s => s.IntexIdCest))                // IntexCodCest

                       .ForMember(d => d.ValorParametro,        opt => opt.MapFrom(s => 1))

                       .ForMember(d => d.BandeiraRedes,         opt => opt.MapFrom(s => s.BandeiraRedes))

                       .ForMember(d => d.CodGrupoProduto,       opt => opt.MapFrom(s => s.CodGrupoProduto))
                       .ForMember(d => d.GrupoProduto,          opt => opt.MapFrom(s => s.GrupoProduto))
                       .ForMember(d => d.CodSubgrupoProduto,    opt => opt.MapFrom(s => s.CodSubgrupoProduto))
                       .ForMember(d => d.SubgrupoProduto,       opt => opt.MapFrom(s => s.SubgrupoProduto))
                       .ForMember(d => d.CodLinha,              opt => opt.MapFrom(s => s.CodLinha))
                       .ForMember(d => d.Linha,                 opt => opt.MapFrom(s => s.Linha))
                       .ForMember(d => d.CodGriffe,             opt => opt.MapFrom(s => s.CodGriffe))
                       .ForMember(d => d.Griffe,                opt => opt.MapFrom(s => s.Griffe))
                       .ForMember(d => d.Colecao,               opt => opt.MapFrom(s => s.Colecao))
                       .ForMember(d => d.DescColecao,           opt => opt.MapFrom(s => s.DescColecao))
                       .ForMember(d => d.CodCategoria,          opt => opt.MapFrom(s => s.CodCategoria))
                       .ForMember(d => d.CategoriaProduto,      opt => opt.MapFrom(s => s.CategoriaProduto))
                       .ForMember(d => d.CodSubcategoria,       opt => opt.MapFrom(s => s.CodSubcategoria))
                       .ForMember(d => d.SubCategoria,          opt => opt.MapFrom(s => s.SubCategoria))
                       .ForMember(d => d.CodTipoProduto,        opt => opt.MapFrom(s => s.CodTipoProduto))
                       .ForMember(d => d.TipoProduto,           opt => opt.MapFrom(s => s.TipoProduto))


                       .ForMember(d => d.IntexIndicadorMercadoria, opt => opt.MapFrom(s => s.IntexIndicadorMercadoria))
                       .ForMember(d => d.IdFinalidade,             opt => opt.MapFrom(s => s.IdFinalidade))


                       .ForMember(d => d.IdStatus, opt => opt.MapFrom(s => DeParaStatusProduto(s.TipoStatusProduto)))

                       .AfterMap(ProcessSkuProduto);

        // ReverseMap registers BandeiraRede to ProdutoBandeiraRede as well, so one line covers
        // conversion both ways between these two types.
        CreateMap<ProdutoBandeiraRede, BandeiraRede>().ReverseMap();
        // Registered with ReverseMap, so PrdSkuFornecedor can also be mapped back into
        // ProdutoRefFornecedor.
        CreateMap<ProdutoRefFornecedor, PrdSkuFornecedor>()
            // Set only by the hand-built SKU tree; these maps leave them unset.
            .ForMember(d => d.RefFornecedor, opt => opt.Ignore())
            .ForMember(d => d.FatorConversaoFornecedor, opt => opt.Ignore())
            .ForMember(d => d.DiasEntrega, opt => opt.Ignore())
            .ForMember(d => d.IndicaFornecedorPrincipal, opt => opt.Ignore())
            .ForMember(d => d.IndicaFabricante, opt => opt.Ignore())
            .ForMember(d => d.QtdeMinCompra, opt => opt.Ignore())
            .ForMember(d => d.CodSkuBase, opt => opt.Ignore())
            .ReverseMap();
        // CodSkuBase is ignored because it is derived from the product, color and size inside
        // ProcessSkuProduto, and SkuExterno carries no such value to copy.
        CreateMap<SkuExterno, SkuExternoUx>()
            .ForMember(d => d.CodSkuBase, opt => opt.Ignore())
            .ReverseMap();
    }

    /// <summary>
    /// Converts the ERP status type into the target status id by moving the known values up by one.
    /// For example 1 gives 2, 2 gives 3 and 3 gives 4. Null, 0 and any other unlisted value all
    /// fall to 1, so unknown statuses share an id with nothing in the 1 to 3 range.
    /// </summary>
    private static short DeParaStatusProduto(int? tipoStatusProduto) =>
                    tipoStatusProduto switch
                    {
                                    1 => 2,
                                    2 => 3,
                                    3 => 4,
                                    _ => 1
                    };

    /// <summary>
    ///     Mapeia o código de origem da mercadoria
    /// </summary>
    /// <param name="tributOrigem"></param>
    /// <returns></returns>
    private static byte DeParaIdCodOrigemMercadoria(string tributOrigem) =>
            tributOrigem.TrimEnd() switch
            {
                            "0" => 100,
                            "1" => 101,
                            "2" => 102,
                            "3" => 103,
                            "4" => 104,
                            "5" => 105,
                            "6" => 106,
                            "7" => 107,
                            "8" => 108,
                            _ => 0
            };

    /// <summary>
    ///     Processa os SKUs após o mapeamento principal.
    /// </summary>
    private void ProcessSkuProduto(ProdutoView src, AddProdutoCommand dest)
    {
        dest.SkuDefinicaoCores = src.ProdutoCores.Select(cor => new SkuDefinicaoCor
                                    {
                                                    Definicao1 = "CORES_BASICAS",
                                                    Valor1 = cor.CodigoCor,
                                                    DescricaoValor1 = cor.DescCor,
                                                    SKUProdutos = cor.ProdutoSkus.Select(sku => new SkuProduto
                                                                    {
                                                                                    CodSku = ProdutosHelper.GenerateSku(src.Produto, cor.CodigoCor, sku.TamanhoGrade, src.ValorParametro),
                                                                                    Definicao2 = "PRODUTOS_TAMANHOS",
                                                                                    Valor2 = sku.TamanhoGrade,
                                                                                    DescricaoValor2 = sku.TamanhoGrade,
                                                                                    Posicao = sku.Posicao,
                                                                                    IdSkuEx = sku.IdSku,

                                                                                    SkuExternos = sku.SkuExternos?.Select(ex => new SkuExternoUx
                                                                                                    {
                                                                                                                    CodSkuExterno = ex.CodSkuExterno?.Trim(),
                                                                                                                    CodPadrao = ex.CodPadrao,
                                                                                                                    CodArtigoOrigem = ex.CodArtigoOrigem,
                                                                                                                    CodCorOrigem = ex.CodCorOrigem,
                                                                                                                    TamanhoOrigem = ex.TamanhoOrigem,
                                                                                                                    CodSkuBase = ProdutosHelper.GenerateSku(src.Produto, cor.CodigoCor, sku.TamanhoGrade, src.ValorParametro)
                                                                                                    })
                                                                                                .ToList(),

                                                                                    SkuCodBarras = sku.ProdutoBarras.Select(barra => new SkuBarra
                                                                                                    {
                                                                                                                    CodigoBarra = !string.IsNullOrWhiteSpace(barra.CodigoBarras) ? barra.CodigoBarras.Trim() : null,
                                                                                                                    CodigoBarraPadrao = barra.CodBarraPadrao,
                                                                                                                    Inativo = barra.Inativo,
                                                                                                                    TipoCodBar = DeParaTipoCodBarra(barra),
                                                                                                                    CodSkuBarra = ProdutosHelper.GenerateSku(src.Produto, cor.CodigoCor, sku.TamanhoGrade, src.ValorParametro),


                                                                                                                    PrdSkuFornecedores = sku.ProdutoRefFornecedor.Select(f => new PrdSkuFornecedor
                                                                                                                                    {
                                                                                                                                                    RefFornecedor = f.CodBarraFornecedor?.Trim(),
                                                                                                                                                    DescFornecedor = f.DescFornecedor?.Trim(),
                                                                                                                                                    FatorConversaoFornecedor = f.FatorConversao,
                                                                                                                                                    DiasEntrega = null,
                                                                                                                                                    IndicaFornecedorPrincipal = false,
                                                                                                                                                    IndicaFabricante = false,
                                                                                                                                                    QtdeMinCompra = null,
                                                                                                                                                    CodBarraRef = f.CodBarraRef,
                                                                                                                                                    UnidadeRef = f.UnidadeRef,
                                                                                                                                                    CpfCnpjRef= f.CpfCnpjRef,
                                                                                                                                                    CodSkuBase = ProdutosHelper.GenerateSku(src.Produto, cor.CodigoCor, sku.TamanhoGrade, src.ValorParametro)
                                                                                                                                    })
                                                                                                                                .ToList()
                                                                                                    })
                                                                                                .ToList()
                                                                    })
                                                                .ToList()
                                    })
                                .ToList();
    }

    /// <summary>
    /// Reads TipoCodigoBarra to choose the barcode type. A value of 1 means the GTIN subtype is
    /// used, falling back to 3 when TipoCodGtin is null, so GTIN 5 gives 5 and a missing GTIN gives
    /// 3. Any other TipoCodigoBarra, including null, gives 9.
    /// </summary>
    private static int DeParaTipoCodBarra(ProdutoSkuBarra barra) =>
        barra.TipoCodigoBarra switch
       {
        1 => barra?.TipoCodGtin ?? 3,
        _ => 9
        };
}
