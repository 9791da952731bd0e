/*
 * AutoMapper profile that turns an AddContagemCommand into a Contagem entity, the form the command
 * is stored in.
 */
using AutoMapper;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Profiles;

public class ContagemProfile : Profile
{
    public ContagemProfile()
    {
        // The explicit char cast turns the command's TipoContagem into the character with that
        // code; Emissao is copied across unchanged.
        CreateMap<AddContagemCommand, Contagem>()
            .ForMember(x => x.TipoContagem, o => o.MapFrom(x => (char)x.TipoContagem))
            .ForMember(x => x.Emissao, o => o.MapFrom(x => x.Emissao));
    }
}
