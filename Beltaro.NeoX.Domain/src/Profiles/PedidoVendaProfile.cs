/*
 * Registers two-way AutoMapper maps, matched by member name, between six Add…Command types and
 * their entity classes.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Profiles
{
    public class PedidoVendaProfile : Profile
    {
        public PedidoVendaProfile()
        {
            // ReverseMap also creates the entity-to-command direction, using the same name
            // matching.
            CreateMap<AddPedidoVendaCommand, LjvPedido>()
                .ReverseMap();
            
            CreateMap<AddClienteCommand, CrmPfj>()
                .ReverseMap();
                        
            CreateMap<AddIntermediadorTransacaoCommand, TbcIntermediadorTransacao>()
                .ReverseMap();

            // These three maps repeat the ones declared in PedidoItemProfile, PedidoEntregaProfile
            // and PedidoPagamentoProfile.
            CreateMap<AddPedidoItemCommand, LjvPedidoItem>()
                .ReverseMap();

            CreateMap<AddPedidoEntregaCommand, LjvPedidoEntrega>()
                .ReverseMap();

            CreateMap<AddPedidoPagamentoCommand, LjvPedidoPgto>()
                .ReverseMap();
        }     
    }
}
