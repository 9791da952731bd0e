using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Models;

namespace Beltaro.NeoX.Domain.Profiles;

public class AtendimentoDocFiscalProfile : Profile
{
    public AtendimentoDocFiscalProfile()
    {
        // ReverseMap also allows mapping records back to views with the same member matching.
        // The record-to-view side takes the status, freight and note members of the base view's map.
        CreateMap<LjvAtendimentoDocFiscalWithAtendimentoView, Entity.LjvAtendimentoDocFiscal>().ReverseMap()
            .IncludeBase<Entity.LjvAtendimentoDocFiscal, LjvAtendimentoDocFiscalView>();
    }
    
}
