/*
 * Registers AutoMapper maps that turn invoice commands into the LojaNotaFiscal entity and its
 * item, tax, payment and Nve entities. There are two families. The Add*Command maps copy values
 * and fill fixed defaults. The LojaNotaFiscal*Command maps also pass each text field through
 * StringUteis.ObterTamanhoMaximo with a per-field number, and most add a reverse map. Both
 * families force the same flags to false, set OrigemItem to "P" and stamp DataParaTransferencia
 * with DateTime.Now when each object is mapped. No state is shared between maps, and a mapper can
 * use them only after this profile is added to its configuration.
 */
using System;
using AutoMapper;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Utils.Funcoes;

namespace Beltaro.TeltaRen.Domain.Profiles;

/// <summary>
/// A Profile subclass with no fields; AutoMapper reads only the maps its constructor registers.
/// </summary>
public class LojaNotaFiscalProfile : Profile {
    /// <summary>
    /// Each CreateMap pairs a distinct source type with a destination, so the order of registration
    /// does not matter. The two maps into LojaNotaFiscal are independent because their sources
    /// differ. Any destination member not named in a ForMember is filled by AutoMapper from a
    /// source member with the same name.
    /// </summary>
    public LojaNotaFiscalProfile() {
        // Enum members are cast to the entity's short and byte members. Emissao keeps only the
        // date, so a command Emissao at 14:30 is stored at 00:00 of the same day. DataSaida needs
        // explicit mapping because its source is named DataEntradaSaida. NotaImpressa,
        // GerarAutomatico, Priorizacao and TranspPfPj are always false, whatever the command
        // holds. Unlike the LojaNotaFiscalCommand map, no text here goes through
        // ObterTamanhoMaximo. ReverseMap also registers LojaNotaFiscal to
        // AddLojaNotaFiscalCommand.
        this.CreateMap<AddLojaNotaFiscalCommand, LojaNotaFiscal>()
            .ForMember(x => x.StatusNfe, o => o.MapFrom(x => (short)x.StatusNfe))
            .ForMember(x => x.FreteAPagar, o => o.MapFrom(x => (byte)x.FreteAPagar))
            .ForMember(x => x.NotaImpressa, o => o.MapFrom(x => false))
            .ForMember(x => x.ValorImpostoAgregar, o => o.MapFrom(x => x.ValorImpostoAgregar))
            .ForMember(x => x.NotaCancelada, o => o.MapFrom(x => x.NotaCancelada))
            .ForMember(x => x.QtdeCancelada, o => o.MapFrom(x => x.QtdeCancelada))
            .ForMember(x => x.QtdeTotal, o => o.MapFrom(x => x.QtdeTotal))
            .ForMember(x => x.GerarAutomatico, o => o.MapFrom(x => false))
            .ForMember(x => x.Priorizacao, o => o.MapFrom(x => false))
            .ForMember(x => x.TranspPfPj, o => o.MapFrom(x => false))
            .ForMember(x => x.TipoOrigem, o => o.MapFrom(x => (byte)x.TipoOrigem))
            .ForMember(x => x.Emissao, o => o.MapFrom(x => x.Emissao.Date))
            .ForMember(x => x.DataSaida, o => o.MapFrom(x => x.DataEntradaSaida))
            .ForMember(x => x.PesoLiquido, o => o.MapFrom(x => x.PesoLiquido))
            .ForMember(x => x.PesoBruto, o => o.MapFrom(x => x.PesoBruto))
            .ForMember(x => x.TipoEmissaoNfe, o => o.MapFrom(x => (byte)x.TipoEmissaoNfe))
            .ForMember(x => x.FinEmissaoNfe, o => o.MapFrom(x => (byte)x.FinEmissaoNfe))
            .ForMember(x => x.IndicaPresencaComprador, o => o.MapFrom(x => (byte)x.IndicaPresencaComprador))
            .ForMember(x => x.ValorTotalItens, o => o.MapFrom(x => x.ValorTotalItens))
            .ForMember(x => x.ValorTotal, o => o.MapFrom(x => x.ValorTotal))
            .ReverseMap(); // mapeamento reverso para que, ao usar o mapper na convesão Entity <-> Model, o AutoMapper use também esse mapeamento

        // Maps one direction only; there is no ReverseMap. DateTime.Now uses the local clock and
        // is read each time an item is mapped. Items mapped one after another can therefore carry
        // slightly different DataParaTransferencia values. Peso comes from the command's
        // PesoLiquido because the names differ. NaoSomaValor is always false and OrigemItem is
        // always the constant "P".
        this.CreateMap<AddLojaNotaFiscalItemCommand, LojaNotaFiscalItem>()
            .ForMember(x => x.PorcentagemItemRateio, o => o.MapFrom(x => x.PorcentagemItemRateio))
            .ForMember(x => x.DescontoItem, o => o.MapFrom(x => x.DescontoItem))
            .ForMember(x => x.DataParaTransferencia, o => o.MapFrom(x => DateTime.Now))
            .ForMember(x => x.Peso, o => o.MapFrom(x => x.PesoLiquido))
            .ForMember(x => x.NaoSomaValor, o => o.MapFrom(x => false))
            .ForMember(x => x.ValorEncargos, o => o.MapFrom(x => x.ValorEncargos))
            .ForMember(x => x.ValorDescontos, o => o.MapFrom(x => x.ValorDescontos))
            .ForMember(x => x.ValorRateioFrete, o => o.MapFrom(x => x.ValorRateioFrete))
            .ForMember(x => x.ValorRateioSeguro, o => o.MapFrom(x => x.ValorRateioSeguro))
            .ForMember(x => x.OrigemItem, o => o.MapFrom(x => "P"))
            .ForMember(x => x.ValorAproxImpostos, o => o.MapFrom(x => x.ValorAproxImpostos));

        // A one-way map for tax lines. Rate, value and base are copied as given, and no total is
        // computed from them. DataParaTransferencia is stamped from the local clock at the moment
        // each tax line is mapped.
        this.CreateMap<AddLojaNotaFiscalImpostoCommand, LojaNotaFiscalImposto>()
            .ForMember(x => x.TaxaImposto, o => o.MapFrom(x => x.TaxaImposto))
            .ForMember(x => x.ValorImposto, o => o.MapFrom(x => x.ValorImposto))
            .ForMember(x => x.BaseImposto, o => o.MapFrom(x => x.BaseImposto))
            .ForMember(x => x.DataParaTransferencia, o => o.MapFrom(x => DateTime.Now));

        // Payment and Nve maps for new invoices: every member is taken by name; no ReverseMap.
        this.CreateMap<AddLojaNotaFiscalPagamentoCommand, LojaNotaFiscalPagamento>();
        this.CreateMap<AddLojaNotaFiscalItemNveCommand, LojaNotaFiscalItemNve>();

        // Mapeamento do Command para Entity (operação principal)
        this.CreateMap<LojaNotaFiscalCommand, LojaNotaFiscal>()
            .ForMember(x => x.CodigoFilial, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.CodigoFilial, 6)))
            .ForMember(x => x.NfNumero, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.NfNumero, 15)))
            .ForMember(x => x.SerieNf, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.SerieNf, 6)))
            .ForMember(x => x.Emissao, o => o.MapFrom(x => x.Emissao.Date))
            .ForMember(x => x.Recebimento, o => o.MapFrom(x => x.Recebimento))
            .ForMember(x => x.QtdeTotal, o => o.MapFrom(x => x.QtdeTotal))
            .ForMember(x => x.PesoLiquido, o => o.MapFrom(x => x.PesoLiquido))
            .ForMember(x => x.PesoBruto, o => o.MapFrom(x => x.PesoBruto))
            .ForMember(x => x.Volumes, o => o.MapFrom(x => x.Volumes))
            .ForMember(x => x.TipoVolume, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.TipoVolume, 20)))
            .ForMember(x => x.MarcaVolume, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.MarcaVolume, 10)))
            .ForMember(x => x.Frete, o => o.MapFrom(x => x.Frete))
            .ForMember(x => x.Seguro, o => o.MapFrom(x => x.Seguro))
            .ForMember(x => x.FreteAPagar, o => o.MapFrom(x => (byte)x.FreteAPagar))// converte o enum FreteAPagar para byte
            .ForMember(x => x.ValorTotalItens, o => o.MapFrom(x => x.ValorTotalItens))
            .ForMember(x => x.Desconto, o => o.MapFrom(x => x.Desconto))
            .ForMember(x => x.Encargo, o => o.MapFrom(x => x.Encargo))
            .ForMember(x => x.ValorTotal, o => o.MapFrom(x => x.ValorTotal))
            .ForMember(x => x.Obs, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.Obs, 16)))
            .ForMember(x => x.IndicaConsumidorFinal, o => o.MapFrom(x => x.IndicaConsumidorFinal))
            .ForMember(x => x.ValorImpostoAgregar, o => o.MapFrom(x => x.ValorImpostoAgregar))
            .ForMember(x => x.NotaCancelada, o => o.MapFrom(x => x.NotaCancelada))
            .ForMember(x => x.DataCancelamento, o => o.MapFrom(x => x.DataCancelamento))
            .ForMember(x => x.ValorCancelado, o => o.MapFrom(x => x.ValorCancelado))
            .ForMember(x => x.QtdeCancelada, o => o.MapFrom(x => x.QtdeCancelada))
            .ForMember(x => x.TipoOrigem, o => o.MapFrom(x => (byte)x.TipoOrigem))
            .ForMember(x => x.ChaveNfe, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.ChaveNfe, 44)))
            .ForMember(x => x.ProtocoloAutorizacaoNfe, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.ProtocoloAutorizacaoNfe, 15)))
            .ForMember(x => x.DataAutorizacaoNfe, o => o.MapFrom(x => x.DataAutorizacaoNfe))
            .ForMember(x => x.StatusNfe, o => o.MapFrom(x => (short)x.StatusNfe))
            .ForMember(x => x.MotivoCancelamentoNfe, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.MotivoCancelamentoNfe, 255)))
            .ForMember(x => x.TipoEmissaoNfe, o => o.MapFrom(x => (byte)x.TipoEmissaoNfe))
            .ForMember(x => x.FinEmissaoNfe, o => o.MapFrom(x => (byte)x.FinEmissaoNfe))
            .ForMember(x => x.RegistroDpec, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.RegistroDpec, 15)))
            .ForMember(x => x.DataRegistroDpec, o => o.MapFrom(x => x.DataRegistroDpec))
            .ForMember(x => x.ProtocoloCancelamentoNfe, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.ProtocoloCancelamentoNfe, 15)))
            .ForMember(x => x.SerieNfReferenciada, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.SerieNfReferenciada, 6)))
            .ForMember(x => x.DataContingencia, o => o.MapFrom(x => x.DataContingencia))
            .ForMember(x => x.JustificativaContingencia, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.JustificativaContingencia, 256)))
            .ForMember(x => x.ObsInteresseFisco, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.ObsInteresseFisco, 16)))
            .ForMember(x => x.InformacaoComplementar, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.InformacaoComplementar, 2000)))
            .ForMember(x => x.IndicaPresencaComprador, o => o.MapFrom(x => (byte)x.IndicaPresencaComprador))
            .ForMember(x => x.UtcDataSaida, o => o.MapFrom(x => x.UtcDataSaida))
            .ForMember(x => x.UtcEmissao, o => o.MapFrom(x => x.UtcEmissao))
            .ForMember(x => x.Transportadora, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.Transportadora, 25)))
            .ForMember(x => x.UtcDataAutorizacaoNfe, o => o.MapFrom(x => x.UtcDataAutorizacaoNfe))
            .ForMember(x => x.ValorAproxImpostos, o => o.MapFrom(x => x.ValorAproxImpostos))
            .ForMember(x => x.NumeroConhecimentoRelacionado, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.NumeroConhecimentoRelacionado, 12)))
            .ForMember(x => x.IdIntermediador, o => o.MapFrom(x => x.IdIntermediador))
            .ForMember(x => x.PgtoIntermediador, o => o.MapFrom(x => x.PgtoIntermediador))
            .ForMember(x => x.NotaImpressa, o => o.MapFrom(x => false))
            .ForMember(x => x.GerarAutomatico, o => o.MapFrom(x => false))
            .ForMember(x => x.Priorizacao, o => o.MapFrom(x => false))
            .ForMember(x => x.TranspPfPj, o => o.MapFrom(x => false))
            .ForMember(x => x.DataSaida, o => o.MapFrom(x => x.DataEntradaSaida))
            .ReverseMap(); // mapeamento reverso para que, ao usar o mapper na convesão Entity <-> Model, o AutoMapper use também esse mapeamento

        // Each text field goes through ObterTamanhoMaximo with its own number. For example, 80 is
        // used for DescricaoItem, 50 for CodigoItem, 254 for ObsItem, 3 for TributIcms and 4 for
        // CodigoFiscalOperacao. The fixed values match the AddLojaNotaFiscalItemCommand map: the
        // clock stamp, Peso taken from PesoLiquido, NaoSomaValor false and OrigemItem "P".
        // ReverseMap adds LojaNotaFiscalItem to LojaNotaFiscalItemCommand. The constant and clock
        // expressions read no source member, so the reverse map has nothing to copy back for them.
        this.CreateMap<LojaNotaFiscalItemCommand, LojaNotaFiscalItem>()
            .ForMember(x => x.DescricaoItem, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DescricaoItem, 80)))
            .ForMember(x => x.QtdeItem, o => o.MapFrom(x => x.QtdeItem))
            .ForMember(x => x.CodigoItem, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.CodigoItem, 50)))
            .ForMember(x => x.PrecoUnitario, o => o.MapFrom(x => x.PrecoUnitario))
            .ForMember(x => x.PorcentagemItemRateio, o => o.MapFrom(x => x.PorcentagemItemRateio))
            .ForMember(x => x.DescontoItem, o => o.MapFrom(x => x.DescontoItem))
            .ForMember(x => x.ObsItem, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.ObsItem, 254)))
            .ForMember(x => x.TributIcms, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.TributIcms, 3)))
            .ForMember(x => x.CodigoFiscalOperacao, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.CodigoFiscalOperacao, 4)))
            .ForMember(x => x.ValorEncargos, o => o.MapFrom(x => x.ValorEncargos))
            .ForMember(x => x.ValorDescontos, o => o.MapFrom(x => x.ValorDescontos))
            .ForMember(x => x.ItemNfe, o => o.MapFrom(x => x.ItemNfe))
            .ForMember(x => x.ValorRateioFrete, o => o.MapFrom(x => x.ValorRateioFrete))
            .ForMember(x => x.ValorRateioSeguro, o => o.MapFrom(x => x.ValorRateioSeguro))
            .ForMember(x => x.ValorAproxImpostos, o => o.MapFrom(x => x.ValorAproxImpostos))
            .ForMember(x => x.ValorItem, o => o.MapFrom(x => x.ValorItem))
            .ForMember(x => x.DataParaTransferencia, o => o.MapFrom(x => DateTime.Now))
            .ForMember(x => x.Peso, o => o.MapFrom(x => x.PesoLiquido))
            .ForMember(x => x.NaoSomaValor, o => o.MapFrom(x => false))
            .ForMember(x => x.OrigemItem, o => o.MapFrom(x => "P"))
            .ReverseMap();

        // This matches the AddLojaNotaFiscalImpostoCommand map, except that ReverseMap also
        // registers LojaNotaFiscalImposto to LojaNotaFiscalImpostoCommand. The DateTime.Now stamp
        // is taken only in the command-to-entity direction.
        this.CreateMap<LojaNotaFiscalImpostoCommand, LojaNotaFiscalImposto>()
            .ForMember(x => x.TaxaImposto, o => o.MapFrom(x => x.TaxaImposto))
            .ForMember(x => x.ValorImposto, o => o.MapFrom(x => x.ValorImposto))
            .ForMember(x => x.BaseImposto, o => o.MapFrom(x => x.BaseImposto))
            .ForMember(x => x.DataParaTransferencia, o => o.MapFrom(x => DateTime.Now))
            .ReverseMap();
    }
}
