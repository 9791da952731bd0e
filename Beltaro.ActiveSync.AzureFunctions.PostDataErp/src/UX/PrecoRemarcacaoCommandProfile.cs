/*
 * Converts a price-markdown query result into an add-markdown command using AutoMapper. The
 * command map ignores Items and fills Remarcacao by running the second map, defined here, on the
 * same source through the resolution context. An after-map step then builds the items. Items that
 * are not article-level get a generated SKU, each item's prices are picked by size when prices
 * vary by size, and items without a positive price are dropped.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Result;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Helper;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.UX;

public class PrecoRemarcacaoCommandProfile : Profile
{
    public PrecoRemarcacaoCommandProfile()
    {
        AddPrecoRemarcacaoCommandMap();
        AddPrecoRemarcacaoMap();
    }

    private void AddPrecoRemarcacaoCommandMap()
    {
        CreateMap<PrecosRemarcacaoQueryResult, AddPrecoRemarcacaoCommand>()
            // Filled by the AfterMap steps.
            .ForMember(d => d.Items, opt => opt.Ignore())
            .ForMember(d => d.Remarcacao, opt =>
            {
                // The nested map goes through context.Mapper, so the PrecosRemarcacaoQueryResult
                // to AddPrecoRemarcacao map must be registered in the same configuration.
                opt.MapFrom((src, dest, i, context) =>
                {
                    return context.Mapper.Map<AddPrecoRemarcacao>(src);
                });
            })
            .AfterMap(AddPrecoRemarcacaoItemAfterMap);
    }

    private void AddPrecoRemarcacaoMap()
    {
        CreateMap<PrecosRemarcacaoQueryResult, AddPrecoRemarcacao>()
            .ForMember(d => d.IdBeltaro, opt => opt.MapFrom(s => s.IdBeltaro))
            .ForMember(d => d.IdMelravia, opt => opt.MapFrom(s => s.IdMelravia))
            .ForMember(d => d.IdLote, opt => opt.MapFrom(s => s.IdLote))
            .ForMember(d => d.LxTipoPreco, opt => opt.MapFrom(s => GetLxTipoPreco(s)))
            .ForMember(d => d.CodTabelaPreco, opt => opt.MapFrom(s => s.CodigoTabPreco))
            .ForMember(d => d.DescTabelaPreco, opt => opt.MapFrom(s => s.Tabela))
            .ForMember(d => d.CodBandeiraRede, opt => opt.MapFrom(s => s.RedeLojas))
            .ForMember(d => d.SiglaMoeda, opt => opt.MapFrom(s => s.Moeda))
            .ForMember(d => d.DataFimVigencia, opt => opt.MapFrom(s => s.DataDesativacao))
            .ForMember(d => d.Obs, opt => opt.MapFrom(s => s.Obs))
            .ForMember(d => d.NomeFilial, opt => opt.MapFrom(s => s.Filial))
            .ForMember(d => d.Inativo, opt => opt.MapFrom(s => s.Inativo));
    }

    private void AddPrecoRemarcacaoItemAfterMap(PrecosRemarcacaoQueryResult src, AddPrecoRemarcacaoCommand dest)
    {
        // Article-level items get an empty SKU. All other items get a SKU built from product,
        // color and grade, using the header's TipoSku rather than a per-item value.
        var itens = src.Itens.Select(i => new AddPrecoRemarcacaoItem
        {
            CodArtigo = i.Produto,
            CodSku = i.IndicaArtigo ? "" : ProdutosHelper.GenerateSku(i.Produto, i.CorProduto, i.Grade, src.TipoSku),
            Preco = GetPreco(i),
            PrecoOriginal = GetPrecoOriginal(i),
            IndicaArtigo = i.IndicaArtigo,
            IndicaKit = i.IndicaKit,
        }).ToList();

        // Only items with a price above zero are kept. This also drops items whose size pointer
        // holds a character other than 1 to 4, because GetPreco leaves those at 0.
        dest.Items = itens.Where(i => i.Preco > 0).ToList();
    }

    private static decimal GetPreco(PrecosRemarcacaoItemQueryResult item)
    {
        var preco = 0m;
        if (!item.VariaPrecoTam)
            preco = item.PrecoLiquido1;
        else
        {
            // Tamanho is a 1-based position into the pointer string. For example, pointer "1123"
            // with Tamanho 3 yields "2", which selects PrecoLiquido2. A Tamanho of 0, or one past
            // the string's length, makes Substring throw ArgumentOutOfRangeException.
            var beltaro = item.PonteiroPrecoTam.Substring(item.Tamanho - 1, 1);

            switch (beltaro)
            {
                case "1":
                    preco = item.PrecoLiquido1;
                    break;
                case "2":
                    preco = item.PrecoLiquido2;
                    break;
                case "3":
                    preco = item.PrecoLiquido3;
                    break;
                case "4":
                    preco = item.PrecoLiquido4;
                    break;
            }
        }

        return preco;
    }

    /// <summary>
    /// Reads the same size pointer as GetPreco but returns the list prices Preco1 to Preco4. This
    /// keeps Preco and PrecoOriginal on the same price tier.
    /// </summary>
    private static decimal GetPrecoOriginal(PrecosRemarcacaoItemQueryResult item)
    {
        var preco = 0m;
        if (!item.VariaPrecoTam)
            preco = item.Preco1;
        else
        {
            var beltaro = item.PonteiroPrecoTam.Substring(item.Tamanho - 1, 1);

            switch (beltaro)
            {
                case "1":
                    preco = item.Preco1;
                    break;
                case "2":
                    preco = item.Preco2;
                    break;
                case "3":
                    preco = item.Preco3;
                    break;
                case "4":
                    preco = item.Preco4;
                    break;
            }
        }

        return preco;
    }

    private static byte GetLxTipoPreco(PrecosRemarcacaoQueryResult tabelaPreco)
    {
        byte beltaro = 4;
        // The cost-table flag takes precedence over the other two flags. The result is 1 when it
        // is set, otherwise 3 if either the wholesale/retail flag or the retail-store flag is set,
        // and otherwise 4.
        if (tabelaPreco.TabelaPrecoCusto) beltaro = 1;
        else if (tabelaPreco.AtacadoVarejo || tabelaPreco.EnviaLojaVarejo) beltaro = 3;
        return beltaro;
    }
}
