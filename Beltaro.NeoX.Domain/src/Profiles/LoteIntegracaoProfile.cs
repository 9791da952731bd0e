/*
 * Declares one AutoMapper map, in both directions, between AddLoteIntegracaoCommand and the
 * LoteIntegracao entity, matching members by name.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Profiles
{
    public class LoteIntegracaoProfile : Profile
    {
        public LoteIntegracaoProfile()
        {
            CreateMap<AddLoteIntegracaoCommand, LoteIntegracao>().ReverseMap();
        }
    }
}
