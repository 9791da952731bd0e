using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Models;

namespace Beltaro.NeoX.Domain.Profiles;

public class AtendimentoDocFiscalProfile : Profile
{
    public AtendimentoDocFiscalProfile()
    {
        // ReverseMap also allows mapping records back to views with the same member matching.
        CreateMap<LjvAtendimentoDocFiscalWithAtendimentoView, Entity.LjvAtendimentoDocFiscal>().ReverseMap();
    }
    
}
