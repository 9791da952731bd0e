/*
 * Registers two-way AutoMapper maps that link LnfStatusNotaFiscalDome with both
 * UpdateChaveNfStatusDomeCommand and LnfStatusNotaFiscalDomeView, matching all members by name.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Profiles
{
    public class UpdateStatusNotaFiscalDomeProfile : Profile
    {
        public UpdateStatusNotaFiscalDomeProfile()
        {
            CreateMap<UpdateChaveNfStatusDomeCommand, LnfStatusNotaFiscalDome>()
                .ReverseMap();

            CreateMap<LnfStatusNotaFiscalDome, LnfStatusNotaFiscalDomeView>()
                .ReverseMap();
        }
    }
}
