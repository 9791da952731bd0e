/*
 * Registers AutoMapper rules that turn store sale data into ERP command objects. The constructor
 * first calls six helper methods, then defines two maps from a sale item view: one to the
 * electronic tax receipt item command and one to the invoice item command. Tax fields come from
 * the item's LjvAtendimentoImpostos rows, chosen by comparing each row's LcfImposto.DescImposto
 * with "ICMS" or with a TipoPagamento member. Rates and some amounts are summed over every
 * matching row, while CST codes and most bases take only the first match.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;

public partial class LojaVendaCommandInputProfiler : Profile
{
    /// <summary>
    /// Runs when AutoMapper builds its configuration from this profile; rules are only registered
    /// here, nothing is mapped. In both item maps PrecoLiquido is the gross price minus the item
    /// discount, e.g. 100 - 15 = 85; the receipt map first turns a null gross price into 0. In the
    /// invoice map RateioUnitario is ValorFrete when present, and otherwise 0 because
    /// PorcentagemItemRateio is multiplied by zero. DespesasTotal likewise falls back to 0 on a
    /// null freight value.
    /// </summary>
    public LojaVendaCommandInputProfiler()
    {
        // Customer, address, intermediary and payment maps, defined in the other parts of this class.
        CrmPfjViewMap();
        CrmPfjViewEnderecoMap();
        TbcIntermediadorTransacaoViewMap();
        LjvAtendimentoPgtoViewMap();
        LjvAtendimentoPgtoViewMFEMap();
        // Last helper call before the item maps. In those maps a tax row matches only when its
        // DescImposto text equals exactly what ToString returns for the chosen TipoPagamento
        // member. Summed rates add up every matching row: two ICMS rows with rates 12 and 6 give
        // ImpostoIcmsAliquota 18. PisBase and PisValor read the same first PIS row, as do
        // CofinsBase and CofinsValor, so each pair carries equal values.
        LjvAtendimentoPgtoViewCartao();

        // Electronic tax receipt item map. Sums run over the item's ICMS tax rows only.
        CreateMap<LjvAtendimentoItemView, LojaCfSatItemCommand>()
            .ForMember(x => x.PrecoLiquido, opt => opt.MapFrom(s => s.PrecoBrutoItem.GetValueOrDefault() - s.DescontoItem))
            .ForMember(x => x.ImpostoIcmsCstCodigo, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.FirstOrDefault(i => i.LcfImposto.DescImposto == "ICMS").LcfImpostoCst.CodSituacaoTributaria))
            .ForMember(x => x.IcmsRetidoAnterior, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.Where(i => i.LcfImposto.DescImposto == "ICMS").Sum(i => i.ValorImposto)))
            ;

        // Invoice item map. Each rate is summed over the rows of its own tax.
        CreateMap<LjvAtendimentoItemView, AddLojaNotaFiscalItemCommand>()
            .ForMember(x => x.PrecoLiquido, opt => opt.MapFrom(s => s.PrecoBrutoItem - s.DescontoItem))
            .ForMember(x => x.ImpostoIcmsCstCodigo, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.FirstOrDefault(i => i.LcfImposto.DescImposto == "ICMS").LcfImpostoCst.CodSituacaoTributaria))
            .ForMember(x => x.ImpostoIcmsAliquota, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.Where(i => i.LcfImposto.DescImposto == "ICMS").Sum(i => i.ALIQUOTA)))
            .ForMember(x => x.ImpostoIcmsBase, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.Where(i => i.LcfImposto.DescImposto == "ICMS").Sum(i => i.ValorImposto) ?? 0))
            .ForMember(x => x.ImpostoPisCstCodigo, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.FirstOrDefault(i => i.LcfImposto.DescImposto == TipoPagamento.Pis.ToString())!.LcfImpostoCst.CodSituacaoTributaria))
            .ForMember(x => x.ImpostoCofinsCstCodigo, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.FirstOrDefault(i => i.LcfImposto.DescImposto == TipoPagamento.Cofins.ToString())!.LcfImpostoCst.CodSituacaoTributaria))
            .ForMember(x => x.ImpostoIcmsStBase, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.FirstOrDefault(i => i.LcfImposto.DescImposto == TipoPagamento.IcmsSt.ToString())!.ValorImposto ?? 0))
            .ForMember(x => x.ImpostoIcmsStRetido, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.Where(i => i.LcfImposto.DescImposto == TipoPagamento.IcmsSt.ToString()).Sum(x => x.ValorImposto) ?? 0))
            .ForMember(x => x.ImpostoIcmsReduzido, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.FirstOrDefault(i => i.LcfImposto.DescImposto == TipoPagamento.Icms.ToString())!.ValorImposto ?? 0))
            .ForMember(x => x.ImpostoPisAliquota, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.Where(i => i.LcfImposto.DescImposto == TipoPagamento.Pis.ToString()).Sum(i => i.ALIQUOTA)))
            .ForMember(x => x.ImpostoCofinsAliquota, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.Where(i => i.LcfImposto.DescImposto == TipoPagamento.Cofins.ToString()).Sum(i => i.ALIQUOTA)))
            .ForMember(x => x.PisBase, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.FirstOrDefault(i => i.LcfImposto.DescImposto == TipoPagamento.Pis.ToString())!.ValorImposto ?? 0))
            .ForMember(x => x.CofinsBase, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.FirstOrDefault(i => i.LcfImposto.DescImposto == TipoPagamento.Cofins.ToString())!.ValorImposto ?? 0))
            .ForMember(x => x.PisValor, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.FirstOrDefault(i => i.LcfImposto.DescImposto == TipoPagamento.Pis.ToString())!.ValorImposto ?? 0))
            .ForMember(x => x.CofinsValor, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.FirstOrDefault(i => i.LcfImposto.DescImposto == TipoPagamento.Cofins.ToString())!.ValorImposto ?? 0))
            .ForMember(x => x.DespesasTotal, opt => opt.MapFrom(s => s.ValorFrete ?? 0))
            .ForMember(x => x.RateioUnitario,
                opt => opt.MapFrom(s => Convert.ToDecimal(s.ValorFrete ?? (0 * s.PorcentagemItemRateio))));
    }
}
