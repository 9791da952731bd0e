/*
 * Configures an AutoMapper map that turns a store service record with its items into ERP input
 * values, deriving each monetary field from the item list and the record's cancellation flag and
 * service type code.
 */
using System.Linq;
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.LojaVenda.AddLojaVendaCommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda
{
    public partial class LojaVendaCommandInputProfiler : Profile
    {
        public LojaVendaCommandInputProfiler()
        {
            // Items 100 and 50 with the 50 cancelled, type code 1: vlrCancelado 50, vlrTotal 100,
            // vlrOutros 0; a cancelled record puts everything into vlrCancelado.
            CreateMap<LjvAtendimentoView, InputData>()
                .ForMember(dest => dest.vlrCancelado, opt =>
                opt.MapFrom(s => s.AtendimentoCancelado ? s.LjvAtendimentoItems.Sum(i => i.ValorItem) ?? 0 : s.LjvAtendimentoItems.Where(i => i.ItemCancelado).Sum(i => i.ValorItem)))
                .ForMember(dest => dest.vlrFrete, opt =>
                opt.MapFrom(s => s.LjvAtendimentoItems.Sum(i => i.ValorFrete) ?? 0))
                .ForMember(dest => dest.vlrIpi, opt => 
                opt.MapFrom(s => s.AtendimentoCancelado ? 0 : s.LjvAtendimentoItems.Sum(i => i.LjvAtendimentoImpostos.FirstOrDefault(w => w.LcfImposto.DescImposto == "IPI").ValorImposto ?? 0)))
                .ForMember(dest => dest.vlrOutros, opt => 
                opt.MapFrom(s => (s.AtendimentoCancelado || s.LxTipoAtendimento.Codigo != 2) ? 0 : s.LjvAtendimentoItems.Where(i=> !i.ItemCancelado).Sum(i => i.ValorItem) ?? 0))
                .ForMember(dest => dest.vlrTotal, opt => 
                opt.MapFrom(s => (s.AtendimentoCancelado || s.LxTipoAtendimento.Codigo != 1) ? 0 : s.LjvAtendimentoItems.Where(i=> !i.ItemCancelado).Sum(i => i.ValorItem) ?? 0));
        }

    }
}
