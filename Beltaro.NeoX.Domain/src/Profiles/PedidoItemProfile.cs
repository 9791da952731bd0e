/*
 * Lets AutoMapper convert an AddPedidoItemCommand into an LjvPedidoItem and back, matching members
 * by name.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Profiles
{
    public class PedidoItemProfile : Profile
    {
        public PedidoItemProfile()
        {
            CreateMap<AddPedidoItemCommand, LjvPedidoItem>()
                .ReverseMap();
        }
    }
}
