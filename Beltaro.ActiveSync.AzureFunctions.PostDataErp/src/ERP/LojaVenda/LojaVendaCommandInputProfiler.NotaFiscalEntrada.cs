/*
 * Registers the AutoMapper rule that turns a NeoX incoming-invoice view into an
 * AddLojaNotaFiscalCommand for the ERP. Header fields are copied, defaulted or rounded. Enum codes
 * and the item list are handed to context.Mapper, so those maps must be in the same configuration.
 * A final AfterMap step runs once every member is set. The rule exists only after this profile
 * calls the method during its own setup.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Extensions;
using ErpEnum = Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using NeoXEnum = Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;

public partial class LojaVendaCommandInputProfiler : Profile
{
    /// <summary>
    /// Adds the map to the profile being built and returns nothing, so calling it twice would
    /// register the same source and destination pair twice.
    /// </summary>
    private void LnfNotaFiscalEntradaMap()
    {
        CreateMap<Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.LnfNotaFiscalEntradaView, AddLojaNotaFiscalCommand>()
            .ForMember(d => d.ChaveNfe, opt => opt.MapFrom(s => s.NfDanfeChave))
            .ForMember(d => d.CnpjCpfTerceiro, opt => opt.MapFrom(s => s.TbcPfjDestinatario.CnpjCpf))
            .ForMember(d => d.CodigoFilial, opt => opt.MapFrom(s => s.TbcPfjEmissor.CodigoPfj))
            .ForMember(d => d.CodigoTerceiro, opt => opt.MapFrom(s => s.TbcPfjDestinatario.CodigoPfj.Substring(0, Math.Min(14, s.TbcPfjDestinatario.CodigoPfj.Length))))
            .ForMember(d => d.DataAutorizacaoNfe, opt => opt.MapFrom(s => s.DataHoraAutorizacaoNfe))
            .ForMember(d => d.DataCancelamento, opt => opt.MapFrom(s => s.DataHoraCancelamento))
            .ForMember(d => d.DataContingencia, opt => opt.Ignore())
            .ForMember(d => d.DataEntradaSaida, opt => opt.MapFrom(s => s.DataEntradaSaida))
            .ForMember(d => d.DataRegistroDpec, opt => opt.Ignore())
            .ForMember(d => d.Desconto, opt => opt.MapFrom(s => Math.Round(s.RateioDesconto.GetValueOrDefault(), 2)))
            .ForMember(d => d.Emissao, opt => opt.MapFrom(s => s.DataEmissao.GetValueOrDefault()))
            .ForMember(d => d.Encargo, opt => opt.MapFrom(s => Math.Round(s.RateioEncargo.GetValueOrDefault(), 2)))
            .ForMember(d => d.FinEmissaoNfe, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<NeoXEnum.FinalidadeEmissaoNf, ErpEnum.FinEmissaoNfe>(src.LxFinalidadeEmissaoNf.Codigo).ToString()))
            .ForMember(d => d.Frete, opt => opt.MapFrom(s => Math.Round(s.RateioFrete.GetValueOrDefault(), 2)))
            .ForMember(d => d.FreteAPagar, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<NeoXEnum.ModalidadeFrete, ErpEnum.FretePagoAPagar>(src.LxModalidadeFrete.Codigo).ToString()))
            .ForMember(d => d.IdIntermediador, opt => opt.Ignore())
            .ForMember(d => d.IdOperacaoFinalidade, opt => opt.MapFrom(s => s.IdOperacaoFinalidade ?? 0))
            .ForMember(d => d.IndicaConsumidorFinal, opt => opt.MapFrom(s => true))
            .ForMember(d => d.IndicaPresencaComprador, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<NeoXEnum.IndicadorPresenca, ErpEnum.IndicaPresencaComprador>(src.LxIndicadorPresenca.Codigo).ToString()))
            .ForMember(d => d.InformacaoComplementar, opt => opt.MapFrom(s => s.ObsNotaFiscal.AdjustSingleQuotes()))
            .ForMember(d => d.JustificativaContingencia, opt => opt.Ignore())
            .ForMember(d => d.LojaNotaFiscalItens, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<List<Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.LnfNotaFiscalItemEntradaView>, List<AddLojaNotaFiscalItemCommand>>(src.LnfNotaFiscalItemEntradas)))
            .ForMember(d => d.MarcaVolume, opt => opt.Ignore())
            .ForMember(d => d.MotivoCancelamentoNfe, opt => opt.MapFrom(s => s.MotivoCancelamento))
            .ForMember(d => d.MovimentaEstoque, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<bool>(src.LxCodigoOperacaoFiscal != null ? src.LxCodigoOperacaoFiscal.MovimentaEstoque : false)))
            .ForMember(d => d.NfNumero, opt => opt.MapFrom(s => s.NfNumero.ToString()))
            .ForMember(d => d.NotaCancelada, opt => opt.MapFrom(s => !string.IsNullOrWhiteSpace(s.ProtocoloCancelamento)))
            .ForMember(d => d.NumeroConhecimentoRelacionado, opt => opt.Ignore())
            .ForMember(d => d.Obs, opt => opt.MapFrom(s => s.ObsNotaFiscal.AdjustSingleQuotes()))
            .ForMember(d => d.ObsInteresseFisco, opt => opt.MapFrom(s => s.ObsNotaFiscalFisco.AdjustSingleQuotes()))
            .ForMember(d => d.PesoBruto, opt => opt.MapFrom(s => s.VolumePesoBruto.GetValueOrDefault()))
            .ForMember(d => d.PesoLiquido, opt => opt.MapFrom(s => s.VolumePesoLiquido.GetValueOrDefault()))
            .ForMember(d => d.PgtoIntermediador, opt => opt.MapFrom(s => false))
            .ForMember(d => d.ProtocoloAutorizacaoNfe, opt => opt.MapFrom(s => s.ProtocoloAutorizacao))
            .ForMember(d => d.ProtocoloCancelamentoNfe, opt => opt.MapFrom(s => s.ProtocoloCancelamento))
            .ForMember(d => d.QtdeCancelada, opt => opt.MapFrom(s => s.QuantidadeCancelada.GetValueOrDefault()))
            .ForMember(d => d.QtdeTotal, opt => opt.MapFrom(s => s.QuantidadeTotal.GetValueOrDefault()))
            .ForMember(d => d.Recebimento, opt => opt.MapFrom(s => s.LxTipoNotaFiscal.Codigo == NeoXEnum.TipoNotaFiscal.NotaFiscalEntrada))
            .ForMember(d => d.RegistroDpec, opt => opt.Ignore())
            .ForMember(d => d.Responsavel, opt => opt.Ignore())
            .ForMember(d => d.RomaneioProduto, opt => opt.MapFrom(s => s.NumeroRomaneio.ToString()))
            .ForMember(d => d.Seguro, opt => opt.MapFrom(s => Math.Round(s.RateioSeguro.GetValueOrDefault(), 2)))
            .ForMember(d => d.SerieNf, opt => opt.MapFrom(s => s.NfSerie))
            .ForMember(d => d.SerieNfReferenciada, opt => opt.Ignore())
            .ForMember(d => d.StatusNfe, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<NeoXEnum.StatusNfe, ErpEnum.StatusNfeEnum>(src.LxStatusNfe.Codigo).ToString()))
            .ForMember(d => d.TipoEmissaoNfe, opt => opt.MapFrom(s => ErpEnum.TipoEmissaoNfe.EMISSAO_NORMAL.ToString()))
            .ForMember(d => d.TipoOrigem, opt => opt.MapFrom(s => s.LxTipoNotaFiscal.Codigo == NeoXEnum.TipoNotaFiscal.NotaFiscalEntrada ? ErpEnum.TipoOrigemLoja.Devolucao.ToString() : ErpEnum.TipoOrigemLoja.Entrada.ToString()))
            .ForMember(d => d.TipoTerceiro, opt => opt.MapFrom(s => s.TbcPfjDestinatario.IndicaFilial ? ErpEnum.TipoTerceiro.FILIAL : s.TbcPfjDestinatario.IndicaFornecedor ? ErpEnum.TipoTerceiro.FORNECEDOR : ErpEnum.TipoTerceiro.CLIENTE_VAREJO))
            .ForMember(d => d.TipoVolume, opt => opt.Ignore())
            .ForMember(d => d.TranspCnpj, opt => opt.MapFrom(s => s.TbcTransportadora.TbcPfj.CnpjCpf))
            .ForMember(d => d.Transportadora, opt => opt.MapFrom(s => s.TbcTransportadora.NomeTransportadora))
            .ForMember(d => d.UtcDataAutorizacaoNfe, opt => opt.MapFrom(s => 0))
            .ForMember(d => d.UtcDataSaida, opt => opt.MapFrom(s => 0))
            .ForMember(d => d.UtcEmissao, opt => opt.MapFrom(s => 0))
            .ForMember(d => d.ValorAproxImpostos, opt => opt.MapFrom(s => Math.Round(s.ValorAproxTributos.GetValueOrDefault(), 2)))
            .ForMember(d => d.ValorCancelado, opt => opt.MapFrom(s => Math.Round(s.ValorCancelado.GetValueOrDefault(), 2)))
            .ForMember(d => d.ValorImpostoAgregar, opt => opt.MapFrom(s => Math.Round(s.ValorImpostoAgregar.GetValueOrDefault(), 2)))
            .ForMember(d => d.ValorTotal, opt => opt.MapFrom(s => Math.Round(s.Valor.GetValueOrDefault(), 2)))
            .ForMember(d => d.ValorTotalItens, opt => opt.MapFrom(s => Math.Round(s.ValorItens.GetValueOrDefault(), 2)))
            .ForMember(d => d.Volumes, opt => opt.Ignore())
            .AfterMap(AjusteRateioCancelamentoItensEntrada); ;
    }
}
