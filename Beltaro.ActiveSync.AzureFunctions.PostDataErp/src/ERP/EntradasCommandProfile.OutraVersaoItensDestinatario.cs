/*
 * Builds AutoMapper maps from NeoX entry invoice views, their items and item taxes to ERP entry
 * commands. The invoice map resolves its items, recipient and presence code through context.Mapper
 * at mapping time, so the item map here and the TbcPfjView-to-FornecedorCommand and presence enum
 * maps must all be in the same configuration.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP;

/// <summary>
/// Profile responsável pelo mapeamento de entradas do NeoX para o formato ERP.
/// </summary>
public class EntradasCommandProfile : Profile
{
    public EntradasCommandProfile()
    {
        // Ignored members keep their default values. The presence code goes through the enum map
        // and is then cast to byte.
        CreateMap<LnfNotaFiscalEntradaView, EntradasCommand>()
            .ForMember(dest => dest.IndicacaoIntermediador, opt => opt.Ignore())
            .ForMember(dest => dest.DataHoraEntrada, opt => opt.Ignore())
            .ForMember(dest => dest.IndicadorPresencaComprador, opt => opt
                .MapFrom((src, dest, i, context) => (byte)context.Mapper.Map<IndicadorPresenca, IndicaPresencaComprador>(src.LxIndicadorPresenca.Codigo)))
            .ForMember(dest => dest.ModalidadeFrete, opt => opt.Ignore())
            .ForMember(dest => dest.CodigoVendaColigada, opt => opt.Ignore())
            .ForMember(dest => dest.NumeroPedidoColigada, opt => opt.Ignore())
            .ForMember(dest => dest.Chassi, opt => opt.Ignore())
            .ForMember(dest => dest.NumeroPlacaVeiculo, opt => opt.Ignore())
            .ForMember(dest => dest.UfPlacaveiculo, opt => opt.Ignore())
            .ForMember(dest => dest.Nivel, opt => opt.Ignore())
            .ForMember(dest => dest.Itens, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<List<LnfNotaFiscalItemEntradaView>, List<EntradasItemCommand>>(src.LnfNotaFiscalItemEntradas)))
            .ForMember(dest => dest.DestinatarioCliente, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<TbcPfjView, FornecedorCommand>(src.TbcPfjDestinatario)));

        // ValorUnitario returns 0 when the quantity is zero, which avoids dividing by zero. It
        // also returns 0 when the division yields null. For example, value 100 over quantity 4
        // gives 25. ValorUnitarioBruto adds surcharge and expense, treating nulls as 0, so 5 plus
        // null gives 5.
        CreateMap<LnfNotaFiscalItemEntradaView, EntradasItemCommand>()
            .ForMember(dest => dest.ValorUnitario, opt => opt.MapFrom(s => s.QtdeItem == 0 ? 0 : ((s.ValorItem / s.QtdeItem) ?? 0)))
            .ForMember(dest => dest.ValorUnitarioBruto, opt => opt.MapFrom(s => (s.ValorAcrescimoItem ?? 0) + (s.ValorDespesa ?? 0)));

        // Null tax fields become 0. ValorImposto fills both ValorImposto and ValorTotalImposto, so
        // the two always match.
        CreateMap<LnfNotaFiscalItemEntradaImpostosView, EntradasImpostoCommand>()
            .ForMember(dest => dest.ValorImposto, opt => opt.MapFrom(s => s.ValorImposto ?? 0))
            .ForMember(dest => dest.PercentualAliquota, opt => opt.MapFrom(s => s.Aliquota ?? 0))
            .ForMember(dest => dest.ValorTotalImposto, opt => opt.MapFrom(s => s.ValorImposto ?? 0))
            .ForMember(dest => dest.ValorBaseCalculoImposto, opt => opt.MapFrom(s => s.ValorBaseImposto ?? 0));
    }
}
