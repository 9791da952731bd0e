/*
 * Maps the add-saidas command to a LojaSaida entity and stamps the transfer date.
 */
using AutoMapper;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using System;

namespace Beltaro.TeltaRen.Domain.Profiles;

public class LojaSadiaProfile : Profile
{
    public LojaSadiaProfile()
    {
        // DataParaTransferencia comes from the local clock at each mapping call, not from the
        // command.
        CreateMap<AddLojaSaidasCommand, LojaSaida>()
             .ForMember(x => x.DataParaTransferencia, opt => opt.MapFrom(x => DateTime.Now));
    }

}
