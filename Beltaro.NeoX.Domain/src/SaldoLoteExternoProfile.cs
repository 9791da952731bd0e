/*
 * Configures AutoMapper maps that turn external lot-balance entities into view models: a flat
 * view, per-item entries, and an item view that inherits the flat view's member rules and adds the
 * item list. The constructor registers all three maps, and the item view depends on the other two.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Models.Estoque;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain;

public class SaldoLoteExternoProfile : Profile
{
    public SaldoLoteExternoProfile()
    {
        SaldoLoteExternoMap();
        SaldoLoteItemMap();
        SaldoLoteExternoItemViewMap();
    }

    public void SaldoLoteExternoMap()
    {
        // IdLoteExterno is filled from IdStkSaldoLoteExterno, and CodLoja gets no value from the
        // entity.
        CreateMap<StkSaldoLoteExterno, StkSaldoLoteExternoView>()
            .ForMember(dest => dest.IdLoteExterno, opt => opt.MapFrom(src => src.IdStkSaldoLoteExterno))
            .ForMember(dest => dest.CodLoja, opt => opt.Ignore());
    }

    public void SaldoLoteItemMap()
    {
        CreateMap<StkSaldoLoteItemExterno, Item>();
    }

    public void SaldoLoteExternoItemViewMap()
    {
        // IncludeBase reuses the IdLoteExterno rule. Items uses the item map, while CodLoja and
        // the paging fields receive nothing from the entity.
        CreateMap<StkSaldoLoteExterno, StkSaldoLoteExternoItemView>()
            .IncludeBase<StkSaldoLoteExterno, StkSaldoLoteExternoView>()
            .ForMember(dest => dest.Items, opt => opt.MapFrom(src => src.StkSaldoLoteItemExterno))
            .ForMember(dest => dest.CodLoja, opt => opt.Ignore())
            .ForMember(dest => dest.PageNumber, opt => opt.Ignore())
            .ForMember(dest => dest.PageSize, opt => opt.Ignore())
            .ForMember(dest => dest.TotalItems, opt => opt.Ignore());
    }
}
