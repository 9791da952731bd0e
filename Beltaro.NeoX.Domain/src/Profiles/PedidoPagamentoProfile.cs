/*
 * Lets AutoMapper convert an AddPedidoPagamentoCommand into an LjvPedidoPgto and back, matching
 * members by name.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Profiles
{
    public class PedidoPagamentoProfile : Profile
    {
        public PedidoPagamentoProfile()
        {
            CreateMap<AddPedidoPagamentoCommand, LjvPedidoPgto>()
                .ReverseMap();
        }     
    }
}
