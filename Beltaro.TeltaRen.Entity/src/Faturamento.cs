/*
 * Holds one outbound billing record as plain settable properties, with no logic, validation or
 * computed values, so every field is read and written as-is. The same Filial, NfSaida and SerieNf
 * trio also appears on FaturamentoItem and FaturamentoProd. Money, tax and weight amounts are
 * nullable decimals, so null (not set) stays distinct from zero. The only object-typed member is
 * NaturezasSaidasList. Nullable annotations are off, so string members give no compiler null
 * warnings and start as null.
 */
#nullable disable
using System;

namespace Beltaro.TeltaRen.Entity;

public class Faturamento
{
    /// <summary>
    /// Together with NfSaida and SerieNf, this is the first of three string fields repeated on
    /// FaturamentoItem and FaturamentoProd. Nothing here checks that the values on those rows match
    /// this one.
    /// </summary>
    public string Filial { get; set; }

    public string NfSaida { get; set; }

    public string SerieNf { get; set; }

    public string CodigoLocalEntrega { get; set; }

    public string FilialFaturada { get; set; }

    public string TipoFaturamento { get; set; }

    public string Lancamento { get; set; }

    public string NomeClifor { get; set; }

    public string CondicaoPgto { get; set; }

    public string NaturezaSaida { get; set; }

    public string Transportadora { get; set; }

    public string TranspRedespacho { get; set; }

    public string TipoFrete { get; set; }

    public string CodTransacao { get; set; }

    /// <summary>
    /// Emissao and DataSaida are nullable, so an unset date reads as null. DataHoraEmissao differs:
    /// it is not nullable and reads as DateTime.MinValue until assigned.
    /// </summary>
    public DateTime? Emissao { get; set; }

    public DateTime? DataSaida { get; set; }

    /// <summary>
    /// Frete, Seguro, Desconto, Encargo, Icms and the other amounts are each stored on their own.
    /// ValorTotal is not derived from them here, so a caller that changes one of them must update
    /// the total itself.
    /// </summary>
    public decimal? Frete { get; set; }

    public decimal? Seguro { get; set; }

    public decimal? Desconto { get; set; }

    public decimal? DescontoCondPgto { get; set; }

    public decimal? Encargo { get; set; }

    public decimal? Icms { get; set; }

    public decimal? IpiValor { get; set; }

    public decimal? ValorTotal { get; set; }

    public decimal? QtdeTotal { get; set; }

    /// <summary>
    /// NfFatura and the other plain bool flags start as false on a new instance. An unset flag
    /// therefore cannot be told apart from an explicit false.
    /// </summary>
    public bool NfFatura { get; set; }

    public string Fatura { get; set; }

    public bool NotaImpressa { get; set; }

    public bool AcertoContasPR { get; set; }

    public string TabelaFilha { get; set; }

    public string Obs { get; set; }

    public decimal? PesoLiquido { get; set; }

    public decimal? PesoBruto { get; set; }

    public int? Volumes { get; set; }

    public string TipoVolume { get; set; }

    public bool Conferido { get; set; }

    public string ConferidoPor { get; set; }

    /// <summary>
    /// EntregaCif is a nullable byte rather than a bool, so it can hold null or any value from 0 to
    /// 255, not just two states.
    /// </summary>
    public byte? EntregaCif { get; set; }

    public decimal? Irrf { get; set; }

    public bool IrrfRetFonte { get; set; }

    public bool NotaCancelada { get; set; }

    public bool Devolucao { get; set; }

    public string Representante { get; set; }

    public decimal? Comissao { get; set; }

    public decimal? PorcentagemAcerto { get; set; }

    public string Gerente { get; set; }

    public decimal? ComissaoGerente { get; set; }

    public decimal? DescontoBruto { get; set; }

    /// <summary>
    /// Timestamp is a string, so no date parsing or ordering is applied to it here, and comparing
    /// two values compares their text.
    /// </summary>
    public string Timestamp { get; set; }

    public string Conferencia { get; set; }

    public string MarcaExportacao { get; set; }

    public DateTime? AtualizacaoExportar { get; set; }

    public DateTime? DataExportacao { get; set; }

    public decimal? IcmsBase { get; set; }

    public string StatusTransito { get; set; }

    public DateTime? DataCancelamento { get; set; }

    public decimal? ValorCancelado { get; set; }

    public int? QtdeCancelada { get; set; }

    public string Moeda { get; set; }

    public decimal? CambioNaData { get; set; }

    public bool CobrarMoedaPadrao { get; set; }

    public DateTime? DataFaturamentoRelativo { get; set; }

    public decimal? Recargo { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string NomeCliforEntrega { get; set; }

    public string TabelaPrecoFrete { get; set; }

    public decimal? ValorFrete { get; set; }

    public string NomeCliforCobranca { get; set; }

    public decimal? ValorAdicional { get; set; }

    public decimal? IpiAdicional { get; set; }

    public string ObsTransporte { get; set; }

    public short? AgrupamentoItens { get; set; }

    public decimal? ComissaoValor { get; set; }

    public decimal? ComissaoValorGerente { get; set; }

    public int? CtbItem { get; set; }

    public int? CtbLancamento { get; set; }

    /// <summary>
    /// The numbered DescontoBruto1 to 4 and DescontoSobre1 to 4 form four pairs beside the
    /// unnumbered DescontoBruto and PorcDescontoBruto. None of them is summed or checked against
    /// another in this class.
    /// </summary>
    public decimal? DescontoBruto1 { get; set; }

    public decimal? DescontoBruto2 { get; set; }

    public decimal? DescontoBruto3 { get; set; }

    public decimal? DescontoBruto4 { get; set; }

    public decimal? DescontoSobre1 { get; set; }

    public decimal? DescontoSobre2 { get; set; }

    public decimal? DescontoSobre3 { get; set; }

    public decimal? DescontoSobre4 { get; set; }

    public int? Empresa { get; set; }

    public string FaturaFilial { get; set; }

    public string FaturaNumero { get; set; }

    public string FaturaSerie { get; set; }

    public decimal? IcmsIsento { get; set; }

    public decimal? IcmsOutros { get; set; }

    /// <summary>
    /// Several Mpadrao fields have an unprefixed twin on this class, for example MpadraoFrete and
    /// Frete, or MpadraoValorTotal and ValorTotal. The class keeps each pair as two independent
    /// values and never converts one into the other, so updating one leaves its twin unchanged.
    /// Moeda and CambioNaData are likewise only stored and are not applied to any amount.
    /// </summary>
    public decimal? MpadraoDesconto { get; set; }

    public decimal? MpadraoDescontoCondPgto { get; set; }

    public decimal? MpadraoEncargo { get; set; }

    public decimal? MpadraoFrete { get; set; }

    public decimal? MpadraoImpostoAgregar { get; set; }

    public decimal? MpadraoSeguro { get; set; }

    public decimal? MpadraoValorSubItens { get; set; }

    public decimal? MpadraoValorTotal { get; set; }

    public bool MultiDescontoAcumular { get; set; }

    public int? NumeroConferencia { get; set; }

    public decimal? PorcDesconto { get; set; }

    public decimal? PorcDescontoBruto { get; set; }

    public decimal? PorcDescontoCondPgto { get; set; }

    public bool PorcDescontoDigitado { get; set; }

    public decimal? PorcEncargo { get; set; }

    public string RateioCentroCusto { get; set; }

    public string RateioFilial { get; set; }

    public decimal? ValorDiferencaGuiaFatura { get; set; }

    public decimal? ValorImpostoAgregar { get; set; }

    public decimal? ValorSubItens { get; set; }

    /// <summary>
    /// ImprimirEnderecoCobranca is a nullable int rather than a bool, so any integer value or null
    /// can be stored.
    /// </summary>
    public int? ImprimirEnderecoCobranca { get; set; }

    public bool IndicaConsumidorFinal { get; set; }

    public string Banco { get; set; }

    public string Agencia { get; set; }

    public string ResponsavelTransporte { get; set; }

    public bool NotaComplementar { get; set; }

    public string NumeroConhecimentoRelacionado { get; set; }

    public decimal? PorcDescontoSefaz { get; set; }

    public decimal? DescontoSefaz { get; set; }

    public decimal? MpadraoDescontoSefaz { get; set; }

    public int? IdCaixaPgto { get; set; }

    public string NroDe { get; set; }

    public DateTime? DataDe { get; set; }

    public string NaturezaExportacao { get; set; }

    public string NroRe { get; set; }

    public DateTime? DataRe { get; set; }

    public string NroConhecimentoEmbarque { get; set; }

    public DateTime? DataConhecimento { get; set; }

    public string TipoConhecimento { get; set; }

    public string CodPais { get; set; }

    public string NroComprovanteExportacao { get; set; }

    public DateTime? DataComprovanteExportacao { get; set; }

    public DateTime? DataAverbacao { get; set; }

    public string NfEmitidaExportador { get; set; }

    public string CodRelacionamentoReNf { get; set; }

    public string NfENumero { get; set; }

    public DateTime? NfEDataEmissao { get; set; }

    public string NfECodVerificacao { get; set; }

    public DateTime? NfEDataQuitacaoGuia { get; set; }

    public DateTime? NfEGeracao { get; set; }

    public int? SequencialUnico { get; set; }

    public DateTime? DataGeracaoNsu { get; set; }

    public string CodigoClienteVarejo { get; set; }

    public string Pin { get; set; }

    public string ChaveNfe { get; set; }

    public string ProtocoloAutorizacaoNfe { get; set; }

    public string ProtocoloCancelamentoNfe { get; set; }

    public DateTime? DataAutorizacaoNfe { get; set; }

    public bool GerarAutomatico { get; set; }

    public short? StatusNfe { get; set; }

    public short? LogStatusNfe { get; set; }

    public string MotivoCancelamentoNfe { get; set; }

    public short? ItemNfe { get; set; }

    public bool Priorizacao { get; set; }

    public string RegistroDpec { get; set; }

    public DateTime? DataRegistroDpec { get; set; }

    public byte? TipoEmissaoNfe { get; set; }

    public byte? FinEmissaoNfe { get; set; }

    public string CodMotivoCanc { get; set; }

    public decimal? ValorImpostoIncidencia { get; set; }

    public decimal? MpadraoValorImpostoIncidencia { get; set; }

    public string ObsInteresseFisco { get; set; }

    public DateTime? DataContingencia { get; set; }

    public string JustificativaContingencia { get; set; }

    public string UfEmbarqueExportacao { get; set; }

    public string LocalEmbarqueExportacao { get; set; }

    public string CfopCancelamento { get; set; }

    public decimal? ValorDespacho { get; set; }

    public string VeiculoPlaca { get; set; }

    public string UfPlacaVeiculo { get; set; }

    public string InformacaoComplementar { get; set; }

    public string MarcaVolumes { get; set; }

    public string NumeracaoVolumes { get; set; }

    /// <summary>
    /// DataHoraEmissao is the only non-nullable DateTime in this class. A new instance holds
    /// DateTime.MinValue (year 1) until it is set, unlike the nullable dates around it.
    /// </summary>
    public DateTime DataHoraEmissao { get; set; }

    public byte? IndicaPresencaComprador { get; set; }

    public string LocalDespachoExportacao { get; set; }

    /// <summary>
    /// UtcDataAutorizacaoNfe, UtcDataSaida and UtcEmissao are nullable bytes, not dates. They sit
    /// beside the dates of similar names, but nothing here links the two.
    /// </summary>
    public byte? UtcDataAutorizacaoNfe { get; set; }

    public byte? UtcDataSaida { get; set; }

    public byte? UtcEmissao { get; set; }

    public bool IndicaEnderecoEntrega { get; set; }

    public byte? ConstrucaoCivil { get; set; }

    public string InfoPgto { get; set; }

    public string TipoDocExportacao { get; set; }

    public string CadastroCno { get; set; }

    public int? IdIntermediador { get; set; }

    public string DescMeioPgto { get; set; }

    /// <summary>
    /// Holds a single NaturezasSaidas object, not a collection. It is virtual, so a derived type
    /// can override it, and it is null until assigned.
    /// </summary>
    public virtual NaturezasSaidas NaturezasSaidasList { get; set; }
}
