/*
 * Maps the ECF document add command to its entity by name, stamping DataParaTransferencia with the
 * local time of mapping.
 */
using AutoMapper;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Profiles;

public class LjDocumentoEcfProfile : Profile
{
    public LjDocumentoEcfProfile()
    {
        CreateMap<AddLjDocumentoEcfCommand, LjDocumentoEcf>()
            .ForMember(x => x.DataParaTransferencia, o => o.MapFrom(x => DateTime.Now));
    }
}
