/*
 * Plain data holder for one SAT fiscal receipt of a store. It holds totals, cancellation,
 * contingency and authorization data, a required link to the payment it belongs to, an optional
 * operation nature and the receipt's lines. It carries no logic, and the line collection starts
 * empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// SAT fiscal receipt of a store; CodigoFilial and IdLojaCfSat identify it. It belongs to the payment of CodigoFilial, Terminal and LancamentoCaixa.
/// </summary>
public partial class LojaCfSat
{
    public string CodigoFilial { get; set; } = null!;

    public int IdLojaCfSat { get; set; }

    /// <summary>
    /// Terminal and LancamentoCaixa, together with CodigoFilial, form the reference to the owning
    /// payment, which is why LojaVendaPgto is declared non-null.
    /// </summary>
    public string Terminal { get; set; } = null!;

    public string LancamentoCaixa { get; set; } = null!;

    /// <summary>
    /// The equipment id is a decimal here, while LjDocumentoEcf and LojaCaixaLancamento keep it as
    /// a string.
    /// </summary>
    public decimal IdEquipamento { get; set; }

    public decimal? CfNumero { get; set; }

    public string? SerieNf { get; set; }

    public string? CodigoCliente { get; set; }

    public string? NaturezaOperacaoCodigo { get; set; }

    public DateTime? Emissao { get; set; }

    public DateTime? DataSaida { get; set; }

    public decimal? QtdeTotal { get; set; }

    public decimal? ValorTotalItens { get; set; }

    public decimal? Desconto { get; set; }

    public decimal? Encargo { get; set; }

    public decimal? ValorTotal { get; set; }

    public string? ChaveCfe { get; set; }

    public string? Obs { get; set; }

    /// <summary>
    /// The printed and cancelled flags are plain booleans; the cancellation details sit in the
    /// nullable fields below.
    /// </summary>
    public bool NotaImpressa { get; set; }

    public DateTime? DataCancelamento { get; set; }

    public bool NotaCancelada { get; set; }

    public bool IndicaConsumidorFinal { get; set; }

    public byte? TipoOrigem { get; set; }

    public decimal? ValorImpostoAgregar { get; set; }

    /// <summary>
    /// The authorization and cancellation protocols are GUIDs and stay null until set.
    /// </summary>
    public Guid? ProtocoloAutorizacaoCfe { get; set; }

    public DateTime? DataAutorizacaoCfe { get; set; }

    public string? JustificativaContingencia { get; set; }

    public DateTime? DataContingencia { get; set; }

    public short? StatusCfe { get; set; }

    public short? LogStatusCfe { get; set; }

    public string? MotivoCancelamentoCfe { get; set; }

    public byte? TipoEmissaoCfe { get; set; }

    public byte? FinEmissaoCfe { get; set; }

    public string? ChaveCfeCancelamento { get; set; }

    public Guid? ProtocoloCancelamentoCfe { get; set; }

    public string? ObsInteresseFisco { get; set; }

    public decimal? CfNumeroCancelamento { get; set; }

    public string? InformacaoComplementar { get; set; }

    public decimal? ValorAproxImpostos { get; set; }

    public byte IndicaPresencaComprador { get; set; }

    public DateTime? DataHoraEmissao { get; set; }

    public DateTime? DataHoraSaida { get; set; }

    public byte? UtcDataAutorizacaoCfe { get; set; }

    public Guid? GuidVendaSat { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual LojaVendaPgto LojaVendaPgto { get; set; } = null!;

    public virtual LojasNaturezaOperacao? NaturezaOperacaoCodigoNavigation { get; set; }

    /// <summary>
    /// Lines are keyed by this receipt's CodigoFilial and IdLojaCfSat plus their own ItemImpressao
    /// and SubItemTamanho.
    /// </summary>
    public virtual ICollection<LojaCfSatItem> LojaCfSatItems { get; set; } = new List<LojaCfSatItem>();
}
