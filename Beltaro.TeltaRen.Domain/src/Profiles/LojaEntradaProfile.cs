/*
 * Maps a store entry command onto LojaEntrada, setting status, counters and flags to fixed values
 * rather than reading them from the command.
 */
using AutoMapper;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Profiles;

public class LojaEntradaProfile : Profile
{
    public LojaEntradaProfile()
    {
        // DataEntradaConferida copies Emissao; StatusTransito "5", EntradaPor 1 and
        // EntradaEncerrada 1 ignore input, and QtdeNaoConferida, ValorNaoConferido, FatorPreco and
        // PedidoStatusLoja start at 0.
        CreateMap<AddLojaEntradasCommand, LojaEntrada>()
            .ForMember(x => x.EntradaSemProdutos, o => o.MapFrom(x => false))
            .ForMember(x => x.StatusTransito, o => o.MapFrom(x => "5"))
            .ForMember(x => x.QtdeNaoConferida, o => o.MapFrom(x => 0))
            .ForMember(x => x.ValorNaoConferido, o => o.MapFrom(x => 0))
            .ForMember(x => x.EntradaPor, o => o.MapFrom(x => 1))
            .ForMember(x => x.FatorPreco, o => o.MapFrom(x => 0))
            .ForMember(x => x.EntradaEncerrada, o => o.MapFrom(x => 1))
            .ForMember(x => x.EntradaFiscalGerada, o => o.MapFrom(x => false))
            .ForMember(x => x.DataEntradaConferida, o => o.MapFrom(x => x.Emissao))
            .ForMember(x => x.PedidoStatusLoja, o => o.MapFrom(x => 0));
    }
}
