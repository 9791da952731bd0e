/*
 * Configures AutoMapper maps that turn store sale-item views and incoming-invoice views into ERP
 * add commands, zeroing the monetary fields of cancelled records and treating missing prices or
 * amounts as 0.
 */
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
    public class LojaVendaCommandInputProfiler : Profile
    {
        public LojaVendaCommandInputProfiler(IOptions<AppConfigurationModel> appConfiguration)
        {
            // Cancelled items get zero gross and final price.
            CreateMap<LjvAtendimentoItemView, AddLojaVendaProdutoCommand>()
                .ForMember(d => d.PrecoBruto, opt => opt.MapFrom(s => s.ItemCancelado ? 0 : s.QtdeItem * (s.PrecoFinalItem ?? 0) ))
                .ForMember(d => d.PrecoFinal, opt => opt.MapFrom(s => s.ItemCancelado ? 0 : s.PrecoFinalItem ?? 0))
                .ForMember(d => d.FlagFechamentoOld, opt => opt.MapFrom(s => "I"));

            // An invoice counts as cancelled when its cancellation protocol has any non-blank
            // text; otherwise its discount goes to Frete_Pessoa and its surcharge to
            // Seguro_Margem, with nulls becoming 0.
            CreateMap<LnfNotaFiscalEntradaView, AddLojaNotaFiscalCommand>()
                .ForMember(d => d.Frete_Pessoa, opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? s.ValorDescontoNf ?? 0 : 0))
                .ForMember(d => d.Seguro_Margem, opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? s.ValorAcrescimoNf ?? 0 : 0));
        }
    }
}
