/*
 * Converts an inbound invoice view into an entries command through an AutoMapper profile, whose
 * constructor registers the one map. Most fields are copied directly. The expense total and the
 * IPI and ICMS tax totals are computed from the invoice and its item tax rows.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP;

public class EntradasCommandProfile : Profile
{
    public EntradasCommandProfile()
    {
        // Null increase and expense values count as zero, so 10 and null give a ValorDespesas of
        // 10. Each tax total adds ValorImposto over every item's tax rows whose DescImposto
        // exactly equals "IPI" or "ICMS", again treating nulls as zero. For example, two items
        // with IPI of 5 and 3 give 8. Rows of other tax types are ignored.
        CreateMap<LnfNotaFiscalEntradaView, EntradasCommand>()
            .ForMember(dest => dest.Chave, opt => opt.MapFrom(s => s.Id))
            .ForMember(dest => dest.Documento, opt => opt.MapFrom(s => s.NfNumero))
            .ForMember(dest => dest.FornecedorNome, opt => opt.MapFrom(s => s.TbcPfjEmissor.NomeFantasiaApelido))
            .ForMember(dest => dest.FornecedorId, opt => opt.MapFrom(s => s.TbcPfjEmissor.CodigoPfj.Trim()))
            .ForMember(dest => dest.OperacaoId, opt => opt.MapFrom(s => s.IdOperacaoFinalidade))
            .ForMember(dest => dest.DataEntrada, opt => opt.MapFrom(s => s.DataEntradaSaida))
            .ForMember(dest => dest.DataEmissao, opt => opt.MapFrom(s => s.DataEmissao))
            .ForMember(dest => dest.ValorFrete, opt => opt.MapFrom(s => s.ValorFrete))
            .ForMember(dest => dest.ValorSeguro, opt => opt.MapFrom(s => s.ValorSeguro))
            .ForMember(dest => dest.ValorDesconto, opt => opt.MapFrom(s => s.ValorDescontoNf))
            .ForMember(dest => dest.ValorDespesas, opt => opt.MapFrom(s => (s.ValorAcrescimoNf ?? 0) + (s.ValorDespesa ?? 0)))
            .ForMember(dest => dest.ValorIpi, opt => opt.MapFrom(s => s.LnfNotaFiscalItemEntradas
                .Sum(i => i.LnfNotaFiscalItemEntradaImpostos.Where(i => i.LcfImposto.DescImposto == "IPI")
                    .Sum(i => i.ValorImposto ?? 0))))
            .ForMember(dest => dest.ValorIcms, opt => opt.MapFrom(s => s.LnfNotaFiscalItemEntradas
                .Sum(i => i.LnfNotaFiscalItemEntradaImpostos.Where(i => i.LcfImposto.DescImposto == "ICMS").Sum(i => i.ValorImposto ?? 0))));
    }
}
