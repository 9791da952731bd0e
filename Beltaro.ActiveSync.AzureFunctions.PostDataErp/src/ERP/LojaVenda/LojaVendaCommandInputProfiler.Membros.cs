/*
 * Helper members of an AutoMapper profile that turn a store attendance view (LjvAtendimentoView)
 * into InputData totals and documents. Most helpers configure one destination member through
 * MapFrom, while MapDocumentosEcf has a resolver signature and uses the resolution context's
 * mapper. Most of the helpers give 0 for a cancelled attendance, and the sale and net totals skip
 * cancelled items.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.LojaVenda.AddLojaVendaCommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using LjvAtendimentoView = Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.LjvAtendimentoView;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda
{
    public partial class LojaVendaCommandInputProfiler : Profile
    {
        /// <summary>
        /// Commission is read from the first seller entry, with a null commission becoming 0; a
        /// cancelled attendance gives 0.
        /// </summary>
        private static void MapValorComissao(IMemberConfigurationExpression<LjvAtendimentoView, InputData, decimal> opt)
        {
            opt.MapFrom(s => s.AtendimentoCancelado
                ? 0m
                : s.LjvAtendimentoVendedores.FirstOrDefault().ValorComissao ?? 0m);
        }

        /// <summary>
        /// The surcharge is subtracted from the discount, so discount 10 and surcharge 4 give 6. If
        /// either value is null the result is null and falls back to 0. A cancelled attendance
        /// keeps the raw discount.
        /// </summary>
        private static void MapValorDesconto(IMemberConfigurationExpression<LjvAtendimentoView, InputData, decimal> opt)
        {
            opt.MapFrom(s => s.AtendimentoCancelado
                ? s.ValorDescontoSubtotal
                : (s.ValorDescontoSubtotal + s.ValorAcrescimoSubtotal * -1) ?? 0m);
        }

        private static List<AddLjDocumentoECFCommand> MapDocumentosEcf(LjvAtendimentoView src, InputData dest, ICollection<AddLjDocumentoECFCommand> member, ResolutionContext context)
        {
            // A one-element list is built only for the ECF fiscal type with a CCF present, mapping
            // the ECF operation through the context's mapper; otherwise the result is null.
            if (src.LxTipoFiscal.Codigo == TipoFiscal.ECF && src.LjvEcfOperacao?.Ccf != null)
            {
                return new List<AddLjDocumentoECFCommand>
                {
                    context.Mapper.Map<LjvEcfOperacaoView, AddLjDocumentoECFCommand>(src.LjvEcfOperacao)
                };
            }

            return null;
        }

        /// <summary>
        /// Only non-cancelled sales count, summing the quantities of items that are not cancelled;
        /// other attendance types give 0.
        /// </summary>
        private static void MapQtdeVendida(IMemberConfigurationExpression<LjvAtendimentoView, InputData, int> opt)
        {
            opt.MapFrom(s => s.AtendimentoCancelado || s.LxTipoAtendimento.Codigo != TipoAtendimento.Venda
                ? 0m
                : s.LjvAtendimentoItems.Where(i => !i.ItemCancelado).Sum(i => i.QtdeItem));
        }

        /// <summary>
        /// Only a non-cancelled return (Devolucao) yields the attendance's QtdeMercadoriaServico.
        /// </summary>
        private static void MapQtdeDevolvida(IMemberConfigurationExpression<LjvAtendimentoView, InputData, int> opt)
        {
            opt.MapFrom(s => s.AtendimentoCancelado || s.LxTipoAtendimento.Codigo != TipoAtendimento.Devolucao
                ? 0
                : s.QtdeMercadoriaServico);
        }

        /// <summary>
        /// The net value is active item values minus discount plus surcharge, negated for any
        /// non-sale type: items 100, discount 10 and surcharge 5 give 95 for a sale and -95
        /// otherwise.
        /// </summary>
        private static void MapValorLiquido(IMemberConfigurationExpression<LjvAtendimentoView, InputData, decimal> opt)
        {
            opt.MapFrom(s => s.AtendimentoCancelado
                ? 0m
                : (s.LjvAtendimentoItems.Where(i => !i.ItemCancelado).Sum(i => i.ValorItem)
                    - (s.ValorDescontoSubtotal ?? 0m)
                    + (s.ValorAcrescimoSubtotal ?? 0m))
                    * (s.LxTipoAtendimento.Codigo == TipoAtendimento.Venda ? 1 : -1) ?? 0m);
        }

        /// <summary>
        /// A cancelled attendance counts every item's quantity; otherwise only the cancelled items
        /// are counted.
        /// </summary>
        private static void MapQtdeCancelada(IMemberConfigurationExpression<LjvAtendimentoView, InputData, int> opt)
        {
            opt.MapFrom(s => s.AtendimentoCancelado
                ? s.LjvAtendimentoItems.Sum(i => i.QtdeItem)
                : s.LjvAtendimentoItems.Where(i => i.ItemCancelado).Sum(i => i.QtdeItem));
        }
    }
}
