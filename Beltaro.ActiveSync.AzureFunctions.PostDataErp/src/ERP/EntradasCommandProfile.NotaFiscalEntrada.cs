/*
 * Registers an AutoMapper map that turns an inbound invoice view (LnfNotaFiscalEntradaView) into
 * an EntradasCommand, part of the partial profile class EntradasCommandProfile. The mapping is
 * wrapped in a private method, so it takes effect only when other code in the same class calls it
 * while the profile is being configured. Header fields are copied member by member. Item lines and
 * the issuing party are delegated to the maps AutoMapper holds for their own types, so the whole
 * invoice converts in one Map call.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP;

public partial class EntradasCommandProfile : Profile
{
    /// <summary>
    /// Private to the profile, so the map is registered only when code elsewhere in this partial
    /// class calls it during configuration. Calling it twice would register the same source and
    /// destination pair twice. AutoMapper checks for that when it builds the configuration, so the
    /// method should run once per profile instance.
    /// </summary>
    private void LnfNotaFiscalEntradaViewMap()
    {
        // Every destination member is configured explicitly rather than left to name matching, and
        // a few source values feed more than one target. NumeroSerieNotaFiscal fills both
        // NfEntrada and SerieNfEntrada, and CanalOrigemEntrada fills both Filial and FilialCodigo.
        // ValorFrete goes to Frete and ValorFreteTransportadora. ValorTotalDespesasAcess goes to
        // Encargo and ValorAdicional, and ValorTotalIpi goes to IpiValor and IpiAdicional.
        // Changing one of these sources therefore changes both targets. Where source and
        // destination types differ, AutoMapper applies its built-in or registered converters.
        // EntradasItemCommands and FornecedorCommand need maps from the element type of
        // LnfNotaFiscalItemEntradas and from the type of TbcPfjEmissor. Without those maps,
        // configuration validation or the first Map call fails. With AutoMapper's defaults, a null
        // item collection becomes an empty collection and a null TbcPfjEmissor leaves
        // FornecedorCommand null.
        CreateMap<LnfNotaFiscalEntradaView, EntradasCommand>()
            // No source in the invoice view; not filled by this map.
            .ForMember(d => d.ClientesVarejoCommand, opts => opts.Ignore())
            .ForMember(d => d.NfEntrada, opts => opts.MapFrom(x => x.NumeroSerieNotaFiscal))
            .ForMember(d => d.Filial, opts => opts.MapFrom(x => x.CanalOrigemEntrada))
            .ForMember(d => d.FilialCodigo, opts => opts.MapFrom(x => x.CanalOrigemEntrada))
            .ForMember(d => d.IdOperacaoFinalidade, opts => opts.MapFrom(x => x.IdOperacaoFinalidade))
            .ForMember(d => d.Recebimento, opts => opts.MapFrom(x => x.DataHoraEntrada))
            .ForMember(d => d.Emissao, opts => opts.MapFrom(x => x.DataEntradaNfe))
            .ForMember(d => d.Frete, opts => opts.MapFrom(x => x.ValorFrete))
            .ForMember(d => d.Seguro, opts => opts.MapFrom(x => x.ValorSeguro))
            .ForMember(d => d.Desconto, opts => opts.MapFrom(x => x.ValorDescontoNf))
            .ForMember(d => d.Encargo, opts => opts.MapFrom(x => x.ValorTotalDespesasAcess))
            .ForMember(d => d.IpiValor, opts => opts.MapFrom(x => x.ValorTotalIpi))
            .ForMember(d => d.IcmsBase, opts => opts.MapFrom(x => x.ValorBaseIcms))
            .ForMember(d => d.IcmsValor, opts => opts.MapFrom(x => x.ValorTotalIcms))
            .ForMember(d => d.QtdeTotal, opts => opts.MapFrom(x => x.QuantidadeTotal))
            .ForMember(d => d.ValorTotal, opts => opts.MapFrom(x => x.ValorTotalNf))
            .ForMember(d => d.FreteAPagar, opts => opts.MapFrom(x => x.TipoFrete))
            .ForMember(d => d.TransportadoraPagar, opts => opts.MapFrom(x => x.Transportadora))
            .ForMember(d => d.ValorFreteTransportadora, opts => opts.MapFrom(x => x.ValorFrete))
            .ForMember(d => d.NfEntradaConhecimento, opts => opts.MapFrom(x => x.ConhecimentoCte))
            .ForMember(d => d.Moeda, opts => opts.MapFrom(x => x.CodigoMoedaEntrada))
            .ForMember(d => d.Obs, opts => opts.MapFrom(x => x.ObsNotaFiscal))
            .ForMember(d => d.Peso, opts => opts.MapFrom(x => x.PesoLiquido))
            .ForMember(d => d.PesoBruto, opts => opts.MapFrom(x => x.PesoBrutoTotal))
            .ForMember(d => d.Embalagens, opts => opts.MapFrom(x => x.QtdeVolume))
            .ForMember(d => d.ValorAdicional, opts => opts.MapFrom(x => x.ValorTotalDespesasAcess))
            .ForMember(d => d.IpiAdicional, opts => opts.MapFrom(x => x.ValorTotalIpi))
            .ForMember(d => d.TipoVolume, opts => opts.MapFrom(x => x.VolumeDescricao))
            .ForMember(d => d.SerieNfEntrada, opts => opts.MapFrom(x => x.NumeroSerieNotaFiscal))
            .ForMember(d => d.AgrupamentoItens, opts => opts.MapFrom(x => x.IndicadorAgrupamentoItem))
            .ForMember(d => d.IcmsIsento, opts => opts.MapFrom(x => x.ValorContabilIsento))
            .ForMember(d => d.IcmsOutros, opts => opts.MapFrom(x => x.ValorContabilOutros))
            .ForMember(d => d.Inss, opts => opts.MapFrom(x => x.ValorINSSRetido))
            .ForMember(d => d.NumeroConferencia, opts => opts.MapFrom(x => x.NumeroConferencia))
            .ForMember(d => d.PorcDesconto, opts => opts.MapFrom(x => x.PorcentagemDesconto))
            .ForMember(d => d.PorcDescontoDigitado, opts => opts.MapFrom(x => x.DigitarDescontoGeral))
            .ForMember(d => d.ValorImpostoAgregar, opts => opts.MapFrom(x => x.ValorExAduaneiro))
            .ForMember(d => d.ValorSubItens, opts => opts.MapFrom(x => x.ValorRateioBruto))
            .ForMember(d => d.ItemDigitado, opts => opts.MapFrom(x => x.EntradaPorItem))
            .ForMember(d => d.DescontoBruto, opts => opts.MapFrom(x => x.ValorDescontoBruto))
            .ForMember(d => d.EspecieSerie, opts => opts.MapFrom(x => x.SerieNotaFiscal))
            .ForMember(d => d.NotaCancelada, opts => opts.MapFrom(x => x.IndicadorCancelamentoTotal))
            .ForMember(d => d.DataCancelamento, opts => opts.MapFrom(x => x.DataHoraCancelamento))
            .ForMember(d => d.QtdeCancelada, opts => opts.MapFrom(x => x.QuantidadeTotalCancelamento))
            .ForMember(d => d.ValorCancelado, opts => opts.MapFrom(x => x.ValorTotalCancelamento))
            .ForMember(d => d.NotaComplementar, opts => opts.MapFrom(x => x.IndicadorNotaFiscalComplementar))
            .ForMember(d => d.SequencialUnico, opts => opts.MapFrom(x => x.SequencialIntegracao))
            .ForMember(d => d.DataGeracaoNsu, opts => opts.MapFrom(x => x.DataGeracaoNSU))
            .ForMember(d => d.ChaveNfe, opts => opts.MapFrom(x => x.NfDanfeChave))
            .ForMember(d => d.ProtocoloAutorizacaoNfe, opts => opts.MapFrom(x => x.ProtocoloAutorizacao))
            .ForMember(d => d.DataAutorizacaoNfe, opts => opts.MapFrom(x => x.DataHoraAutorizacaoNfe))
            .ForMember(d => d.ProtocoloCancelamentoNfe, opts => opts.MapFrom(x => x.ProtocoloCancelamento))
            .ForMember(d => d.StatusNfe, opts => opts.MapFrom(x => x.CodigoMotivoStatus))
            .ForMember(d => d.MotivoCancelamentoNfe, opts => opts.MapFrom(x => x.MotivoCancelamento))
            .ForMember(d => d.RegistroDpec, opts => opts.MapFrom(x => x.NumeroRegistroDPEC))
            .ForMember(d => d.DataRegistroDpec, opts => opts.MapFrom(x => x.DataRegistroDPEC))
            .ForMember(d => d.ObsInteresseFisco, opts => opts.MapFrom(x => x.ObsNotaFiscalFisco))
            .ForMember(d => d.CfopCancelamento, opts => opts.MapFrom(x => x.CfopCancelamento))
            .ForMember(d => d.DataContingencia, opts => opts.MapFrom(x => x.DataContingenciaNfe))
            .ForMember(d => d.JustificativaContingencia, opts => opts.MapFrom(x => x.JustificativaContigencia))
            .ForMember(d => d.VeiculoPlaca, opts => opts.MapFrom(x => x.VeiculoPlaca))
            .ForMember(d => d.UfPlacaVeiculo, opts => opts.MapFrom(x => x.EstadoPlaca))
            .ForMember(d => d.InformacaoComplementar, opts => opts.MapFrom(x => x.InformacaoComplementar))
            .ForMember(d => d.MarcaVolumes, opts => opts.MapFrom(x => x.MarcaVolumes))
            .ForMember(d => d.NumeracaoVolumes, opts => opts.MapFrom(x => x.NumeroVolumes))
            .ForMember(d => d.DataHoraEmissao, opts => opts.MapFrom(x => x.DataHoraEmissao))
            .ForMember(d => d.IndicaPresencaComprador, opts => opts.MapFrom(x => x.PresencaComprador))
            .ForMember(d => d.IdIntermediador, opts => opts.MapFrom(x => x.CnpjInterEmissorFatura))
            .ForMember(d => d.ChaveNfeRef, opts => opts.MapFrom(x => x.ChaveAcessoNfeRef))
            .ForMember(d => d.ValorConsumido, opts => opts.MapFrom(x => x.ValorConsumidoPromocao))
            .ForMember(d => d.ValorTerceiro, opts => opts.MapFrom(x => x.ValorTotalTerceiro))
            .ForMember(d => d.ValorDespesas, opts => opts.MapFrom(x => x.OutrasDespesasAcessorias))
            .ForMember(d => d.EntradasItemCommands, opts => opts.MapFrom(x => x.LnfNotaFiscalItemEntradas))
            .ForMember(d => d.FornecedorCommand, opts => opts.MapFrom(x => x.TbcPfjEmissor));
    }
}
