/*
 * Holds the header of one fiscal note: the issuing and destination filial, the client, the
 * operation nature, totals, transport data, cancellation state, NF-e authorization fields and
 * intermediary payment details, plus typed links to related records. Nullable value types mark
 * data that may be missing. Non-nullable strings are declared with null! and stay null until they
 * are set. The only behaviour is DataParaTransferencia defaulting to the current time and the
 * collections starting empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaNotaFiscal
{
    public string CodigoFilial { get; set; } = null!;

    public string NfNumero { get; set; } = null!;

    public string SerieNf { get; set; } = null!;

    public string CodigoCliente { get; set; } = null!;

    /// <summary>
    /// Like CodigoFilial, this resolves to a LojasVarejo record, here through
    /// CodigoFilialDestinoNavigation, so the issuing and destination filial are the same entity
    /// type.
    /// </summary>
    public string CodigoFilialDestino { get; set; } = null!;

    public string NaturezaOperacaoCodigo { get; set; } = null!;

    public DateTime? Emissao { get; set; }

    public DateTime? DataSaida { get; set; }

    public bool Recebimento { get; set; }

    public decimal? QtdeTotal { get; set; }

    public decimal? PesoLiquido { get; set; }

    public decimal? PesoBruto { get; set; }

    public int? Volumes { get; set; }

    public string? TipoVolume { get; set; }

    public string? MarcaVolume { get; set; }

    public decimal? Frete { get; set; }

    public decimal? Seguro { get; set; }

    public byte FreteAPagar { get; set; }

    public decimal? ValorTotalItens { get; set; }

    public decimal? Desconto { get; set; }

    public decimal? Encargo { get; set; }

    public decimal? ValorTotal { get; set; }

    public string? Obs { get; set; }

    public bool NotaImpressa { get; set; }

    public string TranspRazaoSocial { get; set; } = null!;

    public string TranspUf { get; set; } = null!;

    public string TranspCidade { get; set; } = null!;

    public string TranspCgc { get; set; } = null!;

    public string TranspInscricao { get; set; } = null!;

    public string TranspEndereco { get; set; } = null!;

    public bool IndicaConsumidorFinal { get; set; }

    public decimal ValorImpostoAgregar { get; set; }

    public int? CtbLancamento { get; set; }

    public int? CtbItem { get; set; }

    public int? Empresa { get; set; }

    public string CodClifor { get; set; } = null!;

    /// <summary>
    /// Cancellation is spread over this flag, DataCancelamento, ValorCancelado and QtdeCancelada.
    /// Only the flag and QtdeCancelada cannot be null, so a note that was never cancelled holds
    /// false and 0 there, while the date and value stay null.
    /// </summary>
    public bool NotaCancelada { get; set; }

    public DateTime? DataCancelamento { get; set; }

    public decimal? ValorCancelado { get; set; }

    public decimal QtdeCancelada { get; set; }

    public byte TipoOrigem { get; set; }

    public int? SequencialUnico { get; set; }

    public DateTime? DataGeracaoNsu { get; set; }

    /// <summary>
    /// Nullable, as are the authorization protocol and date that follow, so code reading a note
    /// must allow for one with no key or authorization.
    /// </summary>
    public string? ChaveNfe { get; set; }

    public string? ProtocoloAutorizacaoNfe { get; set; }

    public DateTime? DataAutorizacaoNfe { get; set; }

    public bool GerarAutomatico { get; set; }

    public short? StatusNfe { get; set; }

    public short? LogStatusNfe { get; set; }

    public string MotivoCancelamentoNfe { get; set; } = null!;

    public bool Priorizacao { get; set; }

    /// <summary>
    /// 1 - Normal   7- Autorizado O.E
    /// </summary>
    public byte? TipoEmissaoNfe { get; set; }

    public byte? FinEmissaoNfe { get; set; }

    /// <summary>
    /// Registro do DPEC na nota para envio com a mensagem de falha edpec
    /// </summary>
    public string? RegistroDpec { get; set; }

    public string? Pin { get; set; }

    /// <summary>
    /// Data do registro do DPEC na nota para envio com a mensagem de falha edpec
    /// </summary>
    public DateTime? DataRegistroDpec { get; set; }

    public string ProtocoloCancelamentoNfe { get; set; } = null!;

    public string? NfNumeroReferenciada { get; set; }

    public string? SerieNfReferenciada { get; set; }

    public DateTime? DataContingencia { get; set; }

    public string? JustificativaContingencia { get; set; }

    public string ObsInteresseFisco { get; set; } = null!;

    public bool TranspPfPj { get; set; }

    public string InformacaoComplementar { get; set; } = null!;

    public string EmailNfe { get; set; } = null!;

    /// <summary>
    /// 0 - Emissao da NF (dados preenchidos)
    /// 
    ///  1 - Nota emitida com sucesso
    /// </summary>
    public byte? LxStatusNotaFiscal { get; set; }

    public DateTime? DataHoraEmissao { get; set; }

    public DateTime? DataHoraSaida { get; set; }

    public byte IndicaPresencaComprador { get; set; }

    /// <summary>
    /// UtcDataSaida, UtcEmissao and UtcDataAutorizacaoNfe are non-nullable bytes, like
    /// ValorImpostoAgregar is a non-nullable decimal. Each holds 0 on a new object even when the
    /// nearby date, such as DataSaida, is null.
    /// </summary>
    public byte UtcDataSaida { get; set; }

    public byte UtcEmissao { get; set; }

    public string Transportadora { get; set; } = null!;

    public byte UtcDataAutorizacaoNfe { get; set; }

    public decimal? ValorAproxImpostos { get; set; }

    public int? IdEnderecoEntrega { get; set; }

    public string? NumeroConhecimentoRelacionado { get; set; }

    public string? ObsInteresseFiscoMs { get; set; }

    /// <summary>
    /// Optional key for IdIntermediadorNavigation. When it is null the note has no
    /// LojaIntermediadoresTransacao, and PgtoIntermediador and the three PIX fields below are
    /// nullable too.
    /// </summary>
    public int? IdIntermediador { get; set; }

    public bool? PgtoIntermediador { get; set; }

    /// <summary>
    /// Descrição da forma de pagamento PIX
    /// </summary>
    public string? DescMeioPgto { get; set; }

    /// <summary>
    /// Nome completo do cliente do intermediador PIX
    /// </summary>
    public string? NomeEntrega { get; set; }

    /// <summary>
    /// URL que o comprador deve ser direcionado para pagar via PIX
    /// </summary>
    public string? UrlEnvio { get; set; }

    /// <summary>
    /// Set from the local clock when the object is constructed, not when it is stored. A note built
    /// at 10:00 and saved at 10:05 keeps 10:00 unless code assigns another value, and null may be
    /// assigned.
    /// </summary>
    public DateTime? DataParaTransferencia { get; set; } = DateTime.Now;

    /// <summary>
    /// Required navigations use null! so the compiler accepts them uninitialized. They stay null on
    /// a new object until assigned, unlike the nullable CtbLancamentoItem and
    /// IdIntermediadorNavigation.
    /// </summary>
    public virtual ClientesVarejo CodigoClienteNavigation { get; set; } = null!;

    public virtual LojasVarejo CodigoFilialDestinoNavigation { get; set; } = null!;

    public virtual LojasVarejo CodigoFilialNavigation { get; set; } = null!;

    public virtual CtbLancamentoItem? CtbLancamentoItem { get; set; }

    public virtual LojaIntermediadoresTransacao? IdIntermediadorNavigation { get; set; }

    public virtual LojasNaturezaOperacao NaturezaOperacaoCodigoNavigation { get; set; } = null!;

    /// <summary>
    /// Items, payments and sale payments start as empty HashSet instances, so a new note can be
    /// enumerated or added to without a null check. Adding an element equal to one already present
    /// has no effect.
    /// </summary>
    public virtual ICollection<LojaNotaFiscalItem> LojaNotaFiscalItems { get; set; } = new HashSet<LojaNotaFiscalItem>();

    public virtual ICollection<LojaNotaFiscalPagamento> LojaNotaFiscalPagamentos { get; set; } = new HashSet<LojaNotaFiscalPagamento>();

    public virtual ICollection<LojaVendaPgto> LojaVendaPgtos { get; set; } = new HashSet<LojaVendaPgto>();
}
