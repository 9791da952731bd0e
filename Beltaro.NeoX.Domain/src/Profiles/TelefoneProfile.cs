/*
 * Registers a two-way AutoMapper map between AddTelefoneCommand and CrmPfjTelefone, matching
 * members by name.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Profiles
{
    public class TelefoneProfile : Profile
    {
        public TelefoneProfile()
        {
            CreateMap<AddTelefoneCommand, CrmPfjTelefone>().ReverseMap();
        }
    }
}
