/*
 * Lets AutoMapper convert an AddPedidoEntregaCommand into an LjvPedidoEntrega and back, matching
 * members by name.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Profiles
{
    public class PedidoEntregaProfile : Profile
    {
        public PedidoEntregaProfile()
        {
            CreateMap<AddPedidoEntregaCommand, LjvPedidoEntrega>()
                .ReverseMap();
        }
    }
}
