/*
 * AutoMapper profile that copies tax figures between EntradasImpostoCommand and the
 * EntradasImposto entity in both directions: the calculated base, rate and value, their Espelho
 * counterparts, and IcmsPresumido.
 */
using AutoMapper;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Profiles;

public class EntradasImpostoProfile : Profile
{
    public EntradasImpostoProfile()
    {
        // Each rule pairs two members with the same name, and ReverseMap also registers the
        // entity-to-command map from these same pairings.
        CreateMap<EntradasImpostoCommand, EntradasImposto>()
            .ForMember(x => x.BaseImpostoCalc, o => o.MapFrom(x => x.BaseImpostoCalc))
            .ForMember(x => x.TaxaImpostoCalc, o => o.MapFrom(x => x.TaxaImpostoCalc))
            .ForMember(x => x.ValorImpostoCalc, o => o.MapFrom(x => x.ValorImpostoCalc))
            .ForMember(x => x.BaseImpostoEspelho, o => o.MapFrom(x => x.BaseImpostoEspelho))
            .ForMember(x => x.TaxaImpostoEspelho, o => o.MapFrom(x => x.TaxaImpostoEspelho))
            .ForMember(x => x.ValorImpostoEspelho, o => o.MapFrom(x => x.ValorImpostoEspelho))
            .ForMember(x => x.IcmsPresumido, o => o.MapFrom(x => x.IcmsPresumido))
            .ReverseMap();
    }
}
