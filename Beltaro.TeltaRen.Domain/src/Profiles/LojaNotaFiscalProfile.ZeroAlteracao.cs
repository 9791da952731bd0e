/*
 * Builds AutoMapper maps from the nota fiscal header and item commands to their entities, turning
 * nullable amounts, weights and quantities into zero when they are null.
 */
using AutoMapper;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Profiles;

/// <summary>
/// AutoMapper finds this profile and runs its constructor once, when the mapping configuration is
/// built.
/// </summary>
public class LojaNotaFiscalProfile : Profile
{
    public LojaNotaFiscalProfile()
    {
        // Each listed header member reads the command value, or 0 when it is null. For example,
        // ValorTotal null becomes 0, and 150.50 stays 150.50. Members not listed follow
        // AutoMapper's name matching.
        CreateMap<LojaNotaFiscalCommand, LojaNotaFiscal>()
            .ForMember(x => x.PesoBruto, opt => opt.MapFrom(x => x.PesoBruto ?? 0))
            .ForMember(x => x.ValorTotalItens, opt => opt.MapFrom(x => x.ValorTotalItens ?? 0))
            .ForMember(x => x.ValorTotal, opt => opt.MapFrom(x => x.ValorTotal ?? 0))
            .ForMember(x => x.ValorImpostoAgregar, opt => opt.MapFrom(x => x.ValorImpostoAgregar ?? 0))
            .ForMember(x => x.QtdeCancelada, opt => opt.MapFrom(x => x.QtdeCancelada ?? 0));

        // Item amounts and weights default to zero the same way. Unset members follow
        // AutoMapper's name matching.
        CreateMap<LojaNotaFiscalItemCommand, LojaNotaFiscalItem>()
            .ForMember(x => x.PorcentagemItemRateio, opt => opt.MapFrom(x => x.PorcentagemItemRateio ?? 0))
            .ForMember(x => x.DescontoItem, opt => opt.MapFrom(x => x.DescontoItem ?? 0))
            .ForMember(x => x.ValorEncargos, opt => opt.MapFrom(x => x.ValorEncargos ?? 0))
            .ForMember(x => x.ValorDescontos, opt => opt.MapFrom(x => x.ValorDescontos ?? 0))
            .ForMember(x => x.ValorRateioFrete, opt => opt.MapFrom(x => x.ValorRateioFrete ?? 0))
            .ForMember(x => x.ValorRateioSeguro, opt => opt.MapFrom(x => x.ValorRateioSeguro ?? 0))
            .ForMember(x => x.ValorAproxImpostos, opt => opt.MapFrom(x => x.ValorAproxImpostos ?? 0))
            .ForMember(x => x.PesoBruto, opt => opt.MapFrom(x => x.PesoBruto ?? 0))
            .ForMember(x => x.PesoLiquido, opt => opt.MapFrom(x => x.PesoLiquido ?? 0));
    }

}
