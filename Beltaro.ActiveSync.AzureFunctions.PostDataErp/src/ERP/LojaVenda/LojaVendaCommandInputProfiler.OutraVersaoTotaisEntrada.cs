using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using System.Linq;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;

public partial class LojaVendaCommandInputProfiler : Profile
{
    public LojaVendaCommandInputProfiler()
    {
        // Every total is 0 when ProtocoloCancelamento is filled; only records without a
        // protocol get amounts. BaseCalculoIcms repeats the item sum, and Sum skips null ValorItem
        // values, so items of 10, null and 5 give 15.
        CreateMap<LnfNotaFiscalEntradaView, AddLojaNotaFiscalCommand>()
            .ForMember(dest => dest.ValorTotalProdutos, opt => opt.MapFrom(s => !string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? 0 : (s.LnfNotaFiscalItemEntradas.Sum(i => i.ValorItem) ?? 0)))
            .ForMember(dest => dest.BaseCalculoIcms, opt => opt.MapFrom(s => !string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? 0 : (s.LnfNotaFiscalItemEntradas.Sum(i => i.ValorItem) ?? 0)))
            .ForMember(dest => dest.ValorTotalIcms, opt => opt.MapFrom(s => !string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? 0 : (s.ValorImpostoAgregado ?? 0)))
            .ForMember(dest => dest.ValorTotalNota, opt => opt.MapFrom(s => !string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? 0 : (s.ValorTotalNf ?? 0)));

        // ValorUnitario is 0 if ValorItem or QtdeItem is null; a QtdeItem of 0 also gives 0.
        // Example: 30 / 4 = 7.5. ValorIcms adds only the ICMS taxes on the item. If
        // no ICMS tax exists, AutoMapper's null handling in the expression leaves CstIcms at its
        // default.
        CreateMap<LnfNotaFiscalItemEntradaView, AddLojaNotaFiscalItemCommand>()
            .ForMember(dest => dest.ValorUnitario, opt => opt.MapFrom(s => (decimal?)s.QtdeItem == 0 ? 0 : ((s.ValorItem / (decimal?)s.QtdeItem) ?? 0)))
            .ForMember(dest => dest.CstIcms, opt => opt.MapFrom(s =>
            s.LnfNotaFiscalItemEntradaImpostos.FirstOrDefault(i => i.LcfImposto.DescImposto == "ICMS").CodSituacaoTributaria))
            .ForMember(dest => dest.ValorIcms, opt => opt.MapFrom(s => s.LnfNotaFiscalItemEntradaImpostos.Where(i => i.LcfImposto.DescImposto == "ICMS").Sum(i => i.ValorImposto)));

        CreateMap<LnfNotaFiscalItemEntradaImpostosView, AddLojaNotaFiscalImpostoCommand>()
           .ForMember(dest => dest.Base, opt => opt.MapFrom(s => s.ValorBaseImposto ?? 0))
           .ForMember(dest => dest.Aliquota, opt => opt.MapFrom(s => s.Aliquota ?? 0))
           .ForMember(dest => dest.ValorIcms, opt => opt.MapFrom(s => s.ValorImposto ?? 0));
    }

}
