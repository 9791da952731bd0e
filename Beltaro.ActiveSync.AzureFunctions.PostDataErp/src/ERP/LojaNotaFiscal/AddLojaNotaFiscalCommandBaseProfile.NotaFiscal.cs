/*
 * Configures how AutoMapper turns an outgoing invoice view, with its issuer, recipient, carrier
 * and item rows, into an AddLojaNotaFiscalCommandBase. Most fields copy straight across. Others
 * are derived: a code is cut to 14 characters, totals are summed over the item rows, and flags are
 * set from status codes and the cancellation protocol. Items are mapped through the same mapper.
 * AjusteRateioCancelamentoItensSaida then runs on the finished source and destination pair.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Extensions;
using System;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaNotaFiscal;

internal partial class AddLojaNotaFiscalCommandBaseProfile : Profile
{
    /// <summary>
    /// The map exists only once this private method has been called on the profile. The item
    /// mapping further down needs a map for the item type, and that map must be registered in the
    /// same configuration.
    /// </summary>
    private void AddLojaNotaFiscalCommandBaseMap()
    {
        // A non-blank ProtocoloCancelamento marks the invoice as cancelled, and it moves the
        // summed item quantity from QtdeTotal to QtdeCancelada. It also sets ValorCancelado to the
        // summed item value. ValorTotalItens is summed either way. For example, take items with
        // quantities 2 and 3 and values 10 and 15. If the invoice is not cancelled, QtdeTotal is
        // 5, QtdeCancelada is 0, ValorCancelado is 0 and ValorTotalItens is 25. If it is
        // cancelled, QtdeTotal is 0, QtdeCancelada is 5, ValorCancelado is 25 and ValorTotalItens
        // is still 25. CodigoTerceiro keeps at most the first 14 characters, so a 20-character
        // code is cut to 14 and a 9-character code stays whole. A missing DataEmissao becomes the
        // default value of its type, and a missing IdOperacaoFinalidade becomes 0.
        // MovimentaEstoque is true only when the packing status is Finalizado. Recebimento is true
        // only for the entry invoice type. The Utc fields are always 0 and PgtoIntermediador is
        // always false.
        CreateMap<LnfNotaFiscalSaidaView, AddLojaNotaFiscalCommandBase>()
            .ForMember(d => d.ChaveNfe, opt => opt.MapFrom(s => s.NfDanfeChave))
            .ForMember(d => d.CnpjCpfTerceiro, opt => opt.MapFrom(s => s.TbcPfjDestinatario.CnpjCpf))
            .ForMember(d => d.CodigoFilial, opt => opt.MapFrom(s => s.TbcPfjEmissor.CodigoPfj))
            .ForMember(d => d.CodigoTerceiro, opt => opt.MapFrom(s => s.TbcPfjDestinatario.CodigoPfj.Substring(0, Math.Min(14, s.TbcPfjDestinatario.CodigoPfj.Length))))
            .ForMember(d => d.DataAutorizacaoNfe, opt => opt.MapFrom(s => s.DataHoraAutorizacaoNfe))
            .ForMember(d => d.DataCancelamento, opt => opt.MapFrom(s => s.DataHoraCancelamento))
            .ForMember(d => d.DataContingencia, opt => opt.Ignore())
            .ForMember(d => d.DataEntradaSaida, opt => opt.MapFrom(s => s.DataEntradaSaida))
            .ForMember(d => d.DataRegistroDpec, opt => opt.Ignore())
            .ForMember(d => d.Desconto, opt => opt.MapFrom(s => s.ValorDescontoNf))
            .ForMember(d => d.Emissao, opt => opt.MapFrom(s => s.DataEmissao.GetValueOrDefault()))
            .ForMember(d => d.Encargo, opt => opt.MapFrom(s => s.ValorAcrescimoNf))
            .ForMember(d => d.Frete, opt => opt.MapFrom(s => s.ValorFrete))
            .ForMember(d => d.IdIntermediador, opt => opt.Ignore())
            .ForMember(d => d.IdOperacaoFinalidade, opt => opt.MapFrom(s => s.IdOperacaoFinalidade ?? 0))
            .ForMember(d => d.IndicaConsumidorFinal, opt => opt.MapFrom(s => s.IndicaConsumoFinal))
            .ForMember(d => d.InformacaoComplementar, opt => opt.MapFrom(s => s.ObsNotaFiscal.AdjustSingleQuotes()))
            .ForMember(d => d.JustificativaContingencia, opt => opt.Ignore())
            .ForMember(d => d.MarcaVolume, opt => opt.MapFrom(s => s.MarcaVolumes))
            .ForMember(d => d.MotivoCancelamentoNfe, opt => opt.MapFrom(s => s.MotivoCancelamento))
            .ForMember(d => d.MovimentaEstoque, opt => opt.MapFrom(s => s.LxStatusRomaneio.Codigo == StatusRomaneio.Finalizado))
            .ForMember(d => d.NfNumero, opt => opt.MapFrom(s => s.NfNumero))
            .ForMember(d => d.NotaCancelada, opt => opt.MapFrom(s => !string.IsNullOrWhiteSpace(s.ProtocoloCancelamento)))
            .ForMember(d => d.NumeroConhecimentoRelacionado, opt => opt.Ignore())
            .ForMember(d => d.NotaCancelada, opt => opt.MapFrom(s => !string.IsNullOrWhiteSpace(s.ProtocoloCancelamento)))
            .ForMember(d => d.Obs, opt => opt.MapFrom(s => s.ObsNotaFiscal.AdjustSingleQuotes()))
            .ForMember(d => d.ObsInteresseFisco, opt => opt.MapFrom(s => s.ObsNotaFiscalFisco.AdjustSingleQuotes()))
            .ForMember(d => d.PesoBruto, opt => opt.MapFrom(s => s.PesoBruto))
            .ForMember(d => d.PesoLiquido, MapExtensions.IgnoreIfNotFound<LnfNotaFiscalSaidaView, AddLojaNotaFiscalCommandBase, decimal?>())
            .ForMember(d => d.PgtoIntermediador, opt => opt.MapFrom(s => false))
            .ForMember(d => d.ProtocoloAutorizacaoNfe, opt => opt.MapFrom(s => s.ProtocoloAutorizacao))
            .ForMember(d => d.ProtocoloCancelamentoNfe, opt => opt.MapFrom(s => s.ProtocoloCancelamento))
            .ForMember(d => d.QtdeCancelada, o => o.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? 0 : s.LnfNotaFiscalItemSaidas.Sum(i => i.QtdeItem)))
            .ForMember(d => d.QtdeTotal, o => o.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? s.LnfNotaFiscalItemSaidas.Sum(i => i.QtdeItem) : 0))
            .ForMember(d => d.Recebimento, opt => opt.MapFrom(s => s.LxTipoNotaFiscal.Codigo == TipoNotaFiscal.NotaFiscalEntrada))
            .ForMember(d => d.RegistroDpec, opt => opt.Ignore())
            .ForMember(d => d.Responsavel, opt => opt.Ignore())
            .ForMember(d => d.RomaneioProduto, opt => opt.MapFrom(s => s.NumeroRomaneio))
            .ForMember(d => d.Seguro, opt => opt.MapFrom(s => s.ValorSeguro))
            .ForMember(d => d.SerieNf, opt => opt.MapFrom(s => s.NfSerie))
            .ForMember(d => d.SerieNfReferenciada, opt => opt.Ignore())
            .ForMember(d => d.TipoVolume, opt => opt.MapFrom(s => s.EspecieVolumes))
            .ForMember(d => d.TranspCnpj, opt => opt.MapFrom(s => s.TbcTransportadora.TbcPfj.CnpjCpf))
            .ForMember(d => d.Transportadora, opt => opt.MapFrom(s => s.TbcTransportadora.NomeTransportadora))
            .ForMember(d => d.UtcDataAutorizacaoNfe, opt => opt.MapFrom(s => 0))
            .ForMember(d => d.UtcDataSaida, opt => opt.MapFrom(s => 0))
            .ForMember(d => d.UtcEmissao, opt => opt.MapFrom(s => 0))
            .ForMember(d => d.ValorAproxImpostos, MapExtensions.IgnoreIfNotFound<LnfNotaFiscalSaidaView, AddLojaNotaFiscalCommandBase, decimal?>())
            .ForMember(d => d.ValorCancelado, o => o.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? 0 : s.LnfNotaFiscalItemSaidas.Sum(i => i.ValorItem)))
            .ForMember(d => d.ValorImpostoAgregar, MapExtensions.IgnoreIfNotFound<LnfNotaFiscalSaidaView, AddLojaNotaFiscalCommandBase, decimal?>())
            .ForMember(d => d.ValorTotal, opt => opt.MapFrom(s => s.ValorTotalNf))
            .ForMember(d => d.ValorTotalItens, opt => opt.MapFrom(s => s.LnfNotaFiscalItemSaidas.Sum(i => i.ValorItem)))
            .ForMember(d => d.Volumes, opt => opt.MapFrom(s => s.QtdeVolumes))
            .ForMember(d => d.LojaNotaFiscalItens, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<List<AddLojaNotaFiscalItemCommand>>(src.LnfNotaFiscalItemSaidas)))
            .AfterMap(AjusteRateioCancelamentoItensSaida);
    }
}
