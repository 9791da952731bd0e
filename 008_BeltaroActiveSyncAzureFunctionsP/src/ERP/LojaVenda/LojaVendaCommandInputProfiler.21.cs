using System.Linq;
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models;
using Beltaro.ActiveSync.AzureFunctions.Models.Converter;
using Beltaro.ActiveSync.AzureFunctions.Models.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Extensions;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.AppConfiguration;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Microsoft.Extensions.Options;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda
{
    /// <summary>
    /// Maps store sales views onto ERP commands, replacing missing numeric source values with
    /// defaults so the commands never carry nulls.
    /// </summary>
    public class LojaVendaCommandInputProfiler : Profile
    {
        public LojaVendaCommandInputProfiler(IOptions<AppConfigurationModel> appConfiguration)
        {
            // A missing exchange rate defaults to 1, so the instalment value counts at face value;
            // a missing value defaults to 0.
            CreateMap<LjvAtendimentoPgtoView, AddVendaParcelasCommand>()
                .ForMember(d => d.CotacaoMoeda, opt => opt.MapFrom(s => s.Cotacao ?? 1))
                .ForMember(d => d.ValorMoeda, opt => opt.MapFrom(s => s.Valor ?? 0));

            // ValorProduto is gross price less item discount, e.g. 50 − 5 = 45. Cancelled items
            // get zero quantity, gross and final price. ICMS and IPI rates come from the first tax
            // row whose description matches exactly, else 0.
            CreateMap<LjvAtendimentoItemView, AddLojaVendaProdutoCommand>()
                .ForMember(d => d.CustoProduto, opt => opt.MapFrom(s => s.CustoMedio ?? 0))
                .ForMember(d => d.ValorDesconto, opt => opt.MapFrom(s => s.DescontoItem ?? 0))
                .ForMember(d => d.ValorProduto, opt => opt.MapFrom(s => (s.PrecoBrutoItem ?? 0) - (s.DescontoItem ?? 0)))
                .ForMember(d => d.QtdeProduto, opt => opt.MapFrom(s => s.ItemCancelado ? 0 : s.QtdeItem))
                .ForMember(d => d.PrecoProduto, opt => opt.MapFrom(s => s.ItemCancelado ? s.QtdeItem : 0))
                .ForMember(d => d.PorcICMS, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.FirstOrDefault(i => i.LcfImposto.DescImposto == "ICMS").TaxaImposto ?? 0))
                .ForMember(d => d.PorcIPI, opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.FirstOrDefault(i => i.LcfImposto.DescImposto == "IPI").TaxaImposto ?? 0))
                .ForMember(d => d.PrecoBruto, opt => opt.MapFrom(s => s.ItemCancelado ? 0 : s.QtdeItem * (s.PrecoFinalItem ?? 0) ))
                .ForMember(d => d.PrecoFinal, opt => opt.MapFrom(s => s.ItemCancelado ? 0 : s.PrecoFinalItem ?? 0))
                .ForMember(d => d.FlagFechamentoOld, opt => opt.MapFrom(s => "I"));

            // An invoice counts as cancelled when ProtocoloCancelamento is non-blank; its discount
            // and surcharge are then sent as 0.
            CreateMap<LnfNotaFiscalEntradaView, AddLojaNotaFiscalCommand>()
                .ForMember(d => d.Frete_Pessoa, opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? s.ValorDescontoNf ?? 0 : 0))
                .ForMember(d => d.Seguro_Margem, opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? s.ValorAcrescimoNf ?? 0 : 0));
        }
    }
}
