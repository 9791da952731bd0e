/*
 * Registers a two-way AutoMapper mapping between the add-lancamento-tipo command and the
 * LjvLancamentoTipo entity.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain;

public class LjvLancamentoTipoProfile : Profile
{
    public LjvLancamentoTipoProfile()
    {
        // The key and navigation members are ignored, so mapping a command never writes them;
        // ReverseMap adds the entity-to-command map.
        CreateMap<AddLjvLancamentoTipoCommand, LjvLancamentoTipo>()
            .ForMember(dest => dest.IdLancamentoTipo, opt => opt.Ignore())
            .ForMember(dest => dest.IdOperacaoFinalidadeNavigation, opt => opt.Ignore())
            .ForMember(dest => dest.LjvCaixaLancamentos, opt => opt.Ignore())
            .ReverseMap();
    }
}
