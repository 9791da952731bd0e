/*
 * Maps AddEnderecoCommand to the CrmPfjEndereco entity and, through ReverseMap, back;
 * ClienteProfile declares this pair too.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Profiles;

public class EnderecoProfile : Profile
{
    public EnderecoProfile()
    {
        CreateMap<AddEnderecoCommand, CrmPfjEndereco>()
            .ReverseMap();
    }
}
