/*
 * Defines AutoMapper maps from the add commands for a client, its addresses, electronic addresses
 * and phones to their CRM entities.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Profiles;

public class ClienteProfile : Profile
{
    public ClienteProfile()
    {
        // ReverseMap also builds each entity-to-command map.
        CreateMap<AddClienteCommand, CrmPfj>()
            .ReverseMap();

        CreateMap<AddEnderecoCommand, CrmPfjEndereco>()
            .ReverseMap();

        CreateMap<AddEnderecoEletronicoCommand, CrmPfjEndEletronico>()
            .ReverseMap();

        CreateMap<AddTelefoneCommand, CrmPfjTelefone>()
            .ReverseMap();
    }
}
