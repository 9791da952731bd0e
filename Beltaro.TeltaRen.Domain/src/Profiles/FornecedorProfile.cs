/*
 * Registers an AutoMapper mapping that turns a supplier command into the Fornecedor entity,
 * copying matching members and stamping fixed defaults for flags, currency and transfer date.
 */
using AutoMapper;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Profiles;

public class FornecedorProfile : Profile
{
    public FornecedorProfile()
    {
        // DataParaTransferencia gets local DateTime.Now, so it records when Map ran; ReverseMap
        // also registers the Fornecedor-to-command direction.
        CreateMap<FornecedorCommand, Fornecedor>()
            .ForMember(x => x.IndicaCqfor, o => o.MapFrom(x => false))
            .ForMember(x => x.DiasDescontoVencimento, o => o.MapFrom(x => x.DiasDescontoVencimento))
            .ForMember(x => x.DescontoVencimento, o => o.MapFrom(x => x.DescontoVencimento))
            .ForMember(x => x.ValorMinimoPedido, o => o.MapFrom(x => x.ValorMinimoPedido))
            .ForMember(x => x.IndicaTransportadora, o => o.MapFrom(x => x.IndicaTransportadora))
            .ForMember(x => x.IndicaMarkdown, o => o.MapFrom(x => x.IndicaMarkdown))
            .ForMember(x => x.DataParaTransferencia, o => o.MapFrom(x => DateTime.Now))
            .ForMember(x => x.Moeda, o => o.MapFrom(x => "R$"))
            .ForMember(x => x.Inativo, o => o.MapFrom(x => false))
            .ReverseMap();
    }
}
