/*
 * Maps CF-SAT header, item and tax commands onto their entities, mostly by same-name convention.
 */
using AutoMapper;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Profiles;

public class LojaCfSatProfile : Profile
{
    public LojaCfSatProfile()
    {
        // StatusCfe is cast to short; Emissao drops its time of day, so 14:30 becomes midnight,
        // while null stays null.
        CreateMap<AddLojaCFSatCommand, LojaCfSat>()
            .ForMember(x => x.StatusCfe, o => o.MapFrom(x => (short)x.StatusCfe))
            .ForMember(x => x.Emissao, o => o.MapFrom(x => x.Emissao.HasValue ? x.Emissao.Value.Date : x.Emissao));

        CreateMap<LojaCfSatItemCommand, LojaCfSatItem>()
            .ForMember(x => x.OrigemItem, o => o.MapFrom(x => "P"));

        CreateMap<LojaCfSatImpostoCommand, LojaCfSatImposto>();
    }
}
