/*
 * Builds AutoMapper maps from note and note-item command objects to their LojaNotaFiscal and
 * LojaNotaFiscalItem entities, turning a null numeric command field into zero on the entity. The
 * constructor registers three maps, which take effect once the profile is added to a mapper
 * configuration. Members without a ForMember rule are left to AutoMapper's default matching by
 * name.
 */
#region Usings

using AutoMapper;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;

#endregion

namespace Beltaro.TeltaRen.Domain.Profiles;

/// <summary>
/// AutoMapper profile for LojaNotaFiscal commands and entities, with defaults for null numeric fields.
/// </summary>
public partial class LojaNotaFiscalProfile : Profile
{
    /// <summary>
    /// Inicializa as configurações de mapeamento para LojaNotaFiscal.
    /// </summary>
    public LojaNotaFiscalProfile()
    {
        // The general command map defaults only QtdeTotal and PesoLiquido, so a null QtdeTotal
        // maps to 0 while 5 maps to 5.
        CreateMap<LojaNotaFiscalCommand, LojaNotaFiscal>()
            .ForMember(dest => dest.QtdeTotal,       opt => opt.MapFrom(src => src.QtdeTotal ?? 0))
            .ForMember(dest => dest.PesoLiquido,     opt => opt.MapFrom(src => src.PesoLiquido ?? 0));

        // The add command map defaults six header fields, covering cancelled quantity, both
        // weights and both totals.
        CreateMap<AddLojaNotaFiscalCommand, LojaNotaFiscal>()
            .ForMember(dest => dest.QtdeCancelada,  opt => opt.MapFrom(src => src.QtdeCancelada ?? 0))
            .ForMember(dest => dest.QtdeTotal,      opt => opt.MapFrom(src => src.QtdeTotal ?? 0))
            .ForMember(dest => dest.PesoLiquido,    opt => opt.MapFrom(src => src.PesoLiquido ?? 0))
            .ForMember(dest => dest.PesoBruto,      opt => opt.MapFrom(src => src.PesoBruto ?? 0))
            .ForMember(dest => dest.ValorTotalItens, opt => opt.MapFrom(src => src.ValorTotalItens ?? 0))
            .ForMember(dest => dest.ValorTotal,     opt => opt.MapFrom(src => src.ValorTotal ?? 0));

        // Item-level map that defaults eight fields, so a null ValorRateioFrete becomes 0 on the
        // item entity.
        CreateMap<AddLojaNotaFiscalItemCommand, LojaNotaFiscalItem>()
            .ForMember(dest => dest.PorcentagemItemRateio, opt => opt.MapFrom(src => src.PorcentagemItemRateio ?? 0))
            .ForMember(dest => dest.DescontoItem,       opt => opt.MapFrom(src => src.DescontoItem ?? 0))
            .ForMember(dest => dest.PesoLiquido,        opt => opt.MapFrom(src => src.PesoLiquido ?? 0))
            .ForMember(dest => dest.ValorEncargos,      opt => opt.MapFrom(src => src.ValorEncargos ?? 0))
            .ForMember(dest => dest.ValorDescontos,     opt => opt.MapFrom(src => src.ValorDescontos ?? 0))
            .ForMember(dest => dest.ValorRateioFrete,   opt => opt.MapFrom(src => src.ValorRateioFrete ?? 0))
            .ForMember(dest => dest.ValorRateioSeguro,  opt => opt.MapFrom(src => src.ValorRateioSeguro ?? 0))
            .ForMember(dest => dest.ValorAproxImpostos, opt => opt.MapFrom(src => src.ValorAproxImpostos ?? 0));
    }
}
