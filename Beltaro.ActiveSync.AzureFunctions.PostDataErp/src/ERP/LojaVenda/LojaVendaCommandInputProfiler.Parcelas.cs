/*
 * Part of an AutoMapper profile that turns a store-sale payment view row into an instalment
 * command. The private method registers this map only when the profile calls it. Most fields are
 * copied directly, a few get fixed or fallback values, and payments that carry an MFE payment id
 * also get a nested MFE command built through the same running mapper.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using System;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda
{
    public partial class LojaVendaCommandInputProfiler : Profile
    {
        /// <summary>
        /// The view's Valor feeds both Valor and ValorMoeda, so they always match after mapping. A
        /// blank or whitespace currency symbol falls back to "R$". NumeroAprovacaoCartao and
        /// NumeroTitulo take the ERP NSU and the ERP authorization number, not the card-side
        /// values.
        /// </summary>
        private void LjvAtendimentoPgtoViewMap()
        {
            // A missing exchange rate defaults to 1, so the instalment value counts at face value;
            // a missing value defaults to 0.
            // NsuCancelamento is ignored and must be set after
            // mapping; ValorCancelado and ValorTac always start at zero. Nested sources such as
            // LjvAdmCartao and TcsMoedaIndicador are read through AutoMapper expressions, so a
            // null parent yields a default value rather than an exception.
            CreateMap<LjvAtendimentoPgtoView, AddVendaParcelasCommand>()
                .ForMember(d => d.Agencia, opt => opt.MapFrom(s => s.Agencia))
                .ForMember(d => d.Banco, opt => opt.MapFrom(s => s.Banco))
                .ForMember(d => d.ChequeCartao, opt => opt.MapFrom(s => s.ChequeCartao))
                .ForMember(d => d.ChequeDigito, opt => opt.MapFrom(s => s.ChequeDigito))
                .ForMember(d => d.CnpjCredenciadora, opt => opt.MapFrom(s => s.LjvAdmCartao.FinCredenciadoraCartao.Cnpj))
                .ForMember(d => d.CodigoAdministradora, opt => opt.MapFrom(s => s.LjvAdmCartao.CodAdmCartao))
                .ForMember(d => d.ContaCorrente, opt => opt.MapFrom(s => s.ContaCorrente))
                .ForMember(d => d.Cotacao, opt => opt.MapFrom(s => s.Cotacao ?? 1))
                .ForMember(d => d.DataHoraTef, opt => opt.MapFrom(s => s.DataHoraTef))
                .ForMember(d => d.Moeda, opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.TcsMoedaIndicador.SiglaMoedaIndicador) ? "R$" : s.TcsMoedaIndicador.SiglaMoedaIndicador))
                .ForMember(d => d.NsuCancelamento, opt => opt.Ignore())
                .ForMember(d => d.NumeroAprovacaoCartao, opt => opt.MapFrom(s => s.NsuErp))
                .ForMember(d => d.NumeroTitulo, opt => opt.MapFrom(s => s.NumeroAutorizacaoErp))
                .ForMember(d => d.Parcela, opt => opt.MapFrom(s => s.Parcela))
                .ForMember(d => d.ParcelasCartao, opt => opt.MapFrom(s => s.ParcelasCartao))
                .ForMember(d => d.RedeControladora, opt => opt.MapFrom(s => s.IdRedeControladora))
                .ForMember(d => d.TipoPgto, opt => opt.MapFrom(s => s.LjvTipoPgto.SiglaDePara))
                .ForMember(d => d.Troco, opt => opt.MapFrom(s => s.Troco))
                .ForMember(d => d.Valor, opt => opt.MapFrom(s => s.Valor ?? 0))
                .ForMember(d => d.ValorCancelado, opt => opt.MapFrom(s => 0))
                .ForMember(d => d.ValorMoeda, opt => opt.MapFrom(s => s.Valor ?? 0))
                .ForMember(d => d.ValorTac, opt => opt.MapFrom(s => 0))
                .ForMember(d => d.Vencimento, opt => opt.MapFrom(s => s.Vencimento))
                .ForMember(d => d.IdAtendimentoPgtoOrigem, opt => opt.MapFrom(s => s.IdAtendimentoPgto))
                
                .ForMember(d => d.VendaParcelasMFE, opt => opt.MapFrom((src, dest, i, context) =>
                {
                    // context.Mapper runs the nested mapping in the same configuration, so a map
                    // from LjvAtendimentoPgtoView to AddVendaParcelasMFECommand must be registered
                    // there. If it is not, AutoMapper throws when it maps a payment whose
                    // IdPagamentoMfe is set.
                    if (src.IdPagamentoMfe.HasValue) return context.Mapper.Map<LjvAtendimentoPgtoView, AddVendaParcelasMFECommand>(src);

                    // Payments without an MFE id leave VendaParcelasMFE null rather than empty, so
                    // code that reads the command must check for null.
                    return null;
                }));
        }
    }
}
