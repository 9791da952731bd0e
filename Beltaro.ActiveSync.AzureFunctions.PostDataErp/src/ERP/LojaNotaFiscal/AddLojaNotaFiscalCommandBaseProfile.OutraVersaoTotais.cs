/*
 * Maps outgoing store invoice views, their items and item taxes onto the commands that add a store
 * invoice, using AutoMapper. The constructor registers one map per level. Totals are zeroed for
 * cancelled notes, and missing numbers mostly become zero.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using AutoMapper;
using System.Linq;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaNotaFiscal
{
    internal partial class AddLojaNotaFiscalCommandBaseProfile : Profile
    {
        public AddLojaNotaFiscalCommandBaseProfile()
        {
            // A non-blank ProtocoloCancelamento marks the note cancelled, making all three totals
            // 0; otherwise the products total adds each item's value and surcharge, e.g. 10+2 and
            // 5+0 give 17.
            CreateMap<LnfNotaFiscalSaidaView, AddLojaNotaFiscalCommandBase>()
                .ForMember(d => d.ValorDescontoTotal, opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? s.ValorImpostoAgregado ?? 0 : 0))
                .ForMember(d => d.ValorContabil, opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? s.ValorTotalNf ?? 0 : 0))
                .ForMember(d => d.ValorTotalProdutos, opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? s.LnfNotaFiscalItemSaidas.Sum(i => i.ValorItem + (i.ValorAcrescimoItem ?? 0)) ?? 0 : 0));

            // Unit value is ValorItem over QtdeItem, e.g. 30/4 = 7.5, or 0 for zero quantity. A
            // positive surcharge is sent as a negative discount, e.g. 2 becomes -2.
            CreateMap<LnfNotaFiscalItemSaidaView, AddLojaNotaFiscalItemCommand>()
                .ForMember(d => d.CodSituacaoTributaria,
                            opt => opt.MapFrom(s =>
                                s.LnfNotaFiscalItemSaidaImpostos.FirstOrDefault(i => i.LcfImposto.DescImposto == "ICMS").CodSituacaoTributaria ?? null
                                )
                            )
                .ForMember(d => d.AliquotaIpi, opt => opt.MapFrom(s => s.LnfNotaFiscalItemSaidaImpostos.Where(i => i.LcfImposto.DescImposto == "IPI").Select(i => i.Aliquota).FirstOrDefault() ?? 0))
                .ForMember(d => d.ValorUnitario, opt => opt.MapFrom(s => (decimal?)s.QtdeItem == 0 ? 0 : ((s.ValorItem / (decimal?)s.QtdeItem) ?? 0)))
                .ForMember(d => d.ValorDesconto, opt => opt.MapFrom(s => s.ValorAcrescimoItem > 0 ? -1 * s.ValorAcrescimoItem : s.ValorDescontoItem == null ? 0 : s.ValorDescontoItem));

            // Missing base and rate are sent as 0.
            CreateMap<LnfNotaFiscalItemSaidaImpostosView, AddLojaNotaFiscalImpostoCommand>()
                .ForMember(d => d.ValorBaseCalculoProprio, opt => opt.MapFrom(s => s.ValorBaseImposto ?? 0))
                .ForMember(d => d.AliquotaImposto, opt => opt.MapFrom(s => s.Aliquota ?? 0));
        }
    }
}
