/*
 * AutoMapper profile that sets up two-way maps between stock entities and their view models. Each
 * map is declared view-to-entity, then ReverseMap adds the entity-to-view direction, and every
 * ForMember chained after ReverseMap configures only that entity-to-view side. The maps nest into
 * one another: a SKU's balances use the balance map, which uses the cost and deposit maps, which
 * in turn use the branch, store and company maps registered further down.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Profiles;

public class EstoqueProfile : Profile
{
    public EstoqueProfile()
    {
        // Builds the stock view of one SKU. The supplier comes from the first supplier link only.
        // Variantes always starts as five entries, in a fixed order: the horizontal variant, then
        // variants 01 to 04. Entries whose attribute code is null or empty are then dropped. For
        // example, if only the horizontal variant and variant 01 carry codes, the view gets two
        // entries, in that order.
        CreateMap<EstoqueView, PrdSkuProduto>()
            .ReverseMap()
            .ForMember(target => target.CodSku, source => source.MapFrom(mp => mp.CodSku))
            .ForMember(target => target.DescSku, source => source.MapFrom(mp => mp.DescSku))
            .ForMember(target => target.Inativo, source => source.MapFrom(mp => mp.Inativo))
            .ForMember(target => target.Estoque, source => source.MapFrom(mp => mp.StkSaldoSkus))
            .ForMember(target => target.Fornecedor, source => source.MapFrom(mp => mp.PrdSkuFornecedores.FirstOrDefault().TbcFornecedor))
            .ForMember(target => target.Artigo, source => source.MapFrom(mp => mp.PrdArtigo))
            .ForMember(target => target.Variantes, source => source.MapFrom(mp => new List<EstoqueVarianteValorView>
            {
                new() { CodAtributo = mp.PrdVarianteValorHorizontal.TcsAtributo.CodAtributo, DescAtributo = mp.PrdVarianteValorHorizontal.TcsAtributo.DescAtributo, DescResumidaAtributo = mp.PrdVarianteValorHorizontal.TcsAtributoDefinicao.DescResumidaAtributo },
                new() { CodAtributo = mp.PrdVarianteValor01.TcsAtributo.CodAtributo, DescAtributo = mp.PrdVarianteValor01.TcsAtributo.DescAtributo, DescResumidaAtributo = mp.PrdVarianteValor01.TcsAtributoDefinicao.DescResumidaAtributo },
                new() { CodAtributo = mp.PrdVarianteValor02.TcsAtributo.CodAtributo, DescAtributo = mp.PrdVarianteValor02.TcsAtributo.DescAtributo, DescResumidaAtributo = mp.PrdVarianteValor02.TcsAtributoDefinicao.DescResumidaAtributo },
                new() { CodAtributo = mp.PrdVarianteValor03.TcsAtributo.CodAtributo, DescAtributo = mp.PrdVarianteValor03.TcsAtributo.DescAtributo, DescResumidaAtributo = mp.PrdVarianteValor03.TcsAtributoDefinicao.DescResumidaAtributo },
                new() { CodAtributo = mp.PrdVarianteValor04.TcsAtributo.CodAtributo, DescAtributo = mp.PrdVarianteValor04.TcsAtributo.DescAtributo, DescResumidaAtributo = mp.PrdVarianteValor04.TcsAtributoDefinicao.DescResumidaAtributo },
            }.Where(qr => !string.IsNullOrEmpty(qr.CodAtributo)).ToList()));

        // Collects the ten attribute slots of the article's merchandising record in order, 01 to
        // 10. Unlike the variant list above, this filter also discards slots that are null, not
        // just those with an empty code.
        CreateMap<PrdArtigoEstoqueView, PrdArtigo>()
            .ReverseMap()
            .ForMember(target => target.UnidadeMedida, source => source.MapFrom(mp => mp.TbcUnidadeMedida))
            .ForMember(target => target.Atributos, source =>
                source
                .MapFrom(mp => new List<TcsAtributo>
                    {
                        mp.PrdMercadologico.TcsAtributo01,
                        mp.PrdMercadologico.TcsAtributo02,
                        mp.PrdMercadologico.TcsAtributo03,
                        mp.PrdMercadologico.TcsAtributo04,
                        mp.PrdMercadologico.TcsAtributo05,
                        mp.PrdMercadologico.TcsAtributo06,
                        mp.PrdMercadologico.TcsAtributo07,
                        mp.PrdMercadologico.TcsAtributo08,
                        mp.PrdMercadologico.TcsAtributo09,
                        mp.PrdMercadologico.TcsAtributo10,
                    }.Where(qr => qr != null && !string.IsNullOrEmpty(qr.CodAtributo)).ToList())
                );

        // Cost and deposit are renamed here because the entity properties carry a prefix the view
        // members lack; both values are then mapped through the cost and deposit maps below.
        CreateMap<StkSaldoSkuView, StkSaldoSku>()
            .ReverseMap()
            .ForMember(target => target.Custo, source => source.MapFrom(mp => mp.StkCusto))
            .ForMember(target => target.Deposito, source => source.MapFrom(mp => mp.StkDeposito));

        // The store is the first store linked to the deposit's branch, so a branch with several
        // stores shows only one. Company and head office are taken from the same branch.
        CreateMap<StkDepositoView, StkDeposito>()
            .ReverseMap()
            .ForMember(target => target.Filial, source => source.MapFrom(mp => mp.TbcFilialPfj))
            .ForMember(target => target.Loja, source => source.MapFrom(mp => mp.TbcFilialPfj.LjvLojas.FirstOrDefault()))
            .ForMember(target => target.Empresa, source => source.MapFrom(mp => mp.TbcFilialPfj.TbcMelravia))
            .ForMember(target => target.Matriz, source => source.MapFrom(mp => mp.TbcFilialPfj.TbcMatrizContabilPfj));

        // These pairs rely on AutoMapper matching properties by name. They must stay registered,
        // because the custom members above map nested values of these types through them.
        CreateMap<TbcUnidadeMedidaView, TbcUnidadeMedida>().ReverseMap();
        CreateMap<StkCustoView, StkCusto>().ReverseMap();
        CreateMap<TbcFilialView, TbcFilial>().ReverseMap();
        CreateMap<LjvLojaView, LjvLoja>().ReverseMap();
        CreateMap<TbcGrupoEconomicoView, TbcGrupoEconomico>().ReverseMap();
        CreateMap<TbcFilialView, TbcFilial>().ReverseMap();
        CreateMap<TbcFornecedorView, TbcFornecedor>().ReverseMap();

        // Atributo is filled from the attribute definition's short description rather than from
        // the attribute itself.
        CreateMap<EstoqueAtributoView, TcsAtributo>()
            .ReverseMap()
            .ForMember(target => target.CodAtributo, source => source.MapFrom(mp => mp.CodAtributo))
            .ForMember(target => target.Atributo, source => source.MapFrom(mp => mp.TcsAtributoDefinicao.DescResumidaAtributo))
            .ForMember(target => target.DescAtributoResumido, source => source.MapFrom(mp => mp.DescAtributo))
            .ForMember(target => target.DescAtributo, source => source.MapFrom(mp => mp.DescAtributoResumido));
    }
}
