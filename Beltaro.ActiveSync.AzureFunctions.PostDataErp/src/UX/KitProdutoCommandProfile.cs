/*
 * Configures AutoMapper to turn a KitProdutoView into an AddKitProdutoCommand. IdBeltaro is copied
 * as is, and Produto goes to CodArtigo. An after-map step then builds Item with one entry per kit
 * component, holding a SKU made from that component's product, color and grade plus the fixed
 * value 1, and its quantity.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Helper;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.UX;

public class KitProdutoCommandProfile : Profile
{
    public KitProdutoCommandProfile()
    {
        KitProdutoCommandViewMap();
    }

    private void KitProdutoCommandViewMap()
    {
        // Item is filled in AfterMap, after IdBeltaro and CodArtigo are copied.
        CreateMap<KitProdutoView, AddKitProdutoCommand>()
            // Filled by the AfterMap steps.
            .ForMember(d => d.Item, opt => opt.Ignore())
            .ForMember(d => d.IdBeltaro, opt => opt.MapFrom(s => s.IdBeltaro))
            .ForMember(d => d.CodArtigo, opt => opt.MapFrom(s => s.Produto))
            .AfterMap(MontagemKitSku);
    }

    private void MontagemKitSku(KitProdutoView src, AddKitProdutoCommand dest)
    {
        // Item is replaced with a new list on every map, and an empty ProdutoKit gives an empty
        // list.
        dest.Item = src.ProdutoKit.Select(produto => new ProdutoKitUx
        {
            CodSku = ProdutosHelper.GenerateSku(produto.Produto, produto.CorProduto, produto.Grade, 1),
            Qtde = produto.Quantidade
        }).ToList();
    }
}
