/*
 * AutoMapper maps that turn a store-sale payment view into an MFE installment command and a
 * sale-exchange origin view into its command. Card details are nested into the payment command
 * only when the view carries the card's last four digits. That nested mapping goes through the
 * card map defined further down, so both maps must be registered in the same configuration.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Utils;
using AutoMapper;
using System;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;

public partial class LojaVendaCommandInputProfiler : Profile
{
    private void LjvAtendimentoPgtoViewMFEMap()
    {
        // Ignored members stay at their defaults, and ignoring them stops AutoMapper's
        // configuration validation from reporting them as unmapped. GetValueOrDefault turns a null
        // source into 0 or false rather than a null.
        CreateMap<LjvAtendimentoPgtoView, AddVendaParcelasMFECommand>()
            .ForMember(d => d.Cstat, opt => opt.Ignore())
            .ForMember(d => d.IdFila, opt => opt.MapFrom(s => s.IdFilaMfe))
            .ForMember(d => d.IdPagamento, opt => opt.MapFrom(s => s.IdPagamentoMfe))
            .ForMember(d => d.IdPagamentoFinal, opt => opt.Ignore())
            .ForMember(d => d.IdReferenciaClient, opt => opt.MapFrom(s => s.IdReferenciaMfe.GetValueOrDefault()))
            .ForMember(d => d.IdReferenciaClientInicial, opt => opt.Ignore())
            .ForMember(d => d.IndicaCartaoConciliado, opt => opt.MapFrom(s => s.LxIndicaCartaoConciliadoMfe.GetValueOrDefault()))
            .ForMember(d => d.Pendente, opt => opt.Ignore())
            .ForMember(d => d.Retorno, opt => opt.Ignore())
            .ForMember(d => d.VendaDadosCartao, opt => opt.MapFrom((src, dest, i, context) =>
            {
                // For example, null or "   " yields VendaDadosCartao = null, while "1234" yields a
                // populated card object.
                if (!string.IsNullOrWhiteSpace(src.UltimosQuatroDigitosCartao))
                {
                    // Resolving through context.Mapper requires the LjvAtendimentoPgtoView to
                    // LojaVendaDadosCartaoCommand map to exist, or mapping throws at run time.
                    return context.Mapper.Map<LjvAtendimentoPgtoView, LojaVendaDadosCartaoCommand>(src);
                }

                return null;
            }));
    }

    private void LjvAtendimentoPgtoViewCartao()
    {
        CreateMap<LjvAtendimentoPgtoView, LojaVendaDadosCartaoCommand>()
            .ForMember(d => d.DataExpiracaoCartao, opt => opt.MapFrom(s => s.ValidadeCartao))
            .ForMember(d => d.NumeroFinalCartao, opt => opt.MapFrom(s => s.UltimosQuatroDigitosCartao))
            .ForMember(d => d.NumeroInicialCartao, opt => opt.MapFrom(s => s.BinCartao))
            .ForMember(d => d.TitularCartao, opt => opt.MapFrom(s => s.NomeClienteCartao));
    }

    private void LojaVendaTrocaOrigemViewMap()
    {
        // V1 members take the return side (store, date, item sequence) and Origem members take the
        // original sale being exchanged.
        CreateMap<LojaVendaTrocaOrigemView, VendaTrocaOrigemCommand>()
           .ForMember(d => d.CodigoFilialV1, opt => opt.MapFrom(s => s.CodLojaDevolucao))
           .ForMember(d => d.DataVendaV1, opt => opt.MapFrom(s => s.DataDevolucao))
           .ForMember(d => d.ItemV1, opt => opt.MapFrom(s => s.SeqItemDevolucao))
           .ForMember(d => d.CodigoFilialOrigem, opt => opt.MapFrom(s => s.CodLojaOrigem))
           .ForMember(d => d.DataVendaOrigem, opt => opt.MapFrom(s => s.DataAtendimentoOrigem))
           .ForMember(d => d.ItemOrigem, opt => opt.MapFrom(s => s.SeqItemOrigem));
    }
}
