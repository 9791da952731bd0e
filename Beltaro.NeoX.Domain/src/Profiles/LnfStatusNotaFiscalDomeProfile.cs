/*
 * Declares AutoMapper maps linking the add command, the status entity and its view, matching
 * members by name.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Profiles
{
    public class LnfStatusNotaFiscalDomeProfile : Profile
    {
        public LnfStatusNotaFiscalDomeProfile()
        {
            // ReverseMap also lets an entity be mapped back into the command.
            CreateMap<AddChaveNfStatusDomeCommand, LnfStatusNotaFiscalDome>().ReverseMap();
            CreateMap<LnfStatusNotaFiscalDome, LnfStatusNotaFiscalDomeView>().ReverseMap();
        }
    }
}
