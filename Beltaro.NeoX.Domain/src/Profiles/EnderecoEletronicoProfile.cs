/*
 * Maps AddEnderecoCommand to the CrmPfjEndEletronico entity and, through ReverseMap, the entity
 * back to that command.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Profiles;

public class EnderecoEletronicoProfile : Profile
{
    public EnderecoEletronicoProfile()
    {
        CreateMap<AddEnderecoCommand, CrmPfjEndEletronico>()
            .ReverseMap();
    }
}
