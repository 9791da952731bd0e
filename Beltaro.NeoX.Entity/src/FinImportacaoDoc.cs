/*
 * Carries one row's column values as settable properties for EF Core to read and write, with no
 * logic of its own. Nullable types (string?, int?, byte?, decimal?, DateTime?) stand for columns
 * that may hold NULL. Non-nullable ones start at their default (0, or null! for strings) and keep
 * it unless assigned. The virtual properties at the end reach FinTefBandeira, FinContum,
 * FinAlineaCheque and FinImportacao rows, which EF Core fills only when they are loaded, for
 * example through Include.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_IMPORTACAO_DOC.
/// </summary>
public partial class FinImportacaoDoc
{
    public int IdImportacaoDoc { get; set; }

    public string? Agencia { get; set; }

    public string? Banco { get; set; }

    public string? Cmc7 { get; set; }

    /// <summary>
    /// Non-nullable with null! only to quiet the compiler, so a new instance holds null here until
    /// assigned. Under EF Core's convention a non-nullable string maps as a required column, so it
    /// must be set before saving.
    /// </summary>
    public string CnpjCpfPfj { get; set; } = null!;

    public string CnpjFilial { get; set; } = null!;

    public string? CodigoBarra { get; set; }

    public DateTime? DataReferencia { get; set; }

    public DateTime? DataVencimentoDesconto { get; set; }

    public int? DiasProrrogados { get; set; }

    public string Documento { get; set; } = null!;

    public DateTime? Emissao { get; set; }

    public string? FavorecidoSacadoCnpjCpf { get; set; }

    public string? FavorecidoSacadoNome { get; set; }

    public string? FavorecidoSacadoNrAgencia { get; set; }

    public string? FavorecidoSacadoNrBanco { get; set; }

    public string? FavorecidoSacadoNrContaCorrente { get; set; }

    public string? IdCodTefBandeira { get; set; }

    public int? IdContaCaixaCorrente { get; set; }

    public int? IdContaReceitaDespesa { get; set; }

    public int? IdDocMovResumo { get; set; }

    public int? IdDocMovResumoBaixa { get; set; }

    public int? IdDocumento { get; set; }

    public int? IdDocumentoMov { get; set; }

    public int? IdFilialPfj { get; set; }

    public int? IdFinAlineaCheque { get; set; }

    public int IdImportacao { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdOperacaoFinalidade { get; set; }

    public int? IdPfj { get; set; }

    public string? IndicaTef { get; set; }

    public string? LxCodTefRede { get; set; }

    /// <summary>
    /// A byte, so it holds 0 to 255. A new instance starts at 0, and that is what gets saved if it
    /// is never assigned; LxStatusImportacao below can stay NULL instead.
    /// </summary>
    public byte LxPgto { get; set; }

    public byte? LxStatusImportacao { get; set; }

    public byte LxTipoDoc { get; set; }

    public string? NrAprovacaoCartao { get; set; }

    public string? NrConta { get; set; }

    public int NrDevolucoes { get; set; }

    public string? Obs { get; set; }

    public string? Parcela { get; set; }

    public decimal? PorcVencimentoDesconto { get; set; }

    /// <summary>
    /// Kept as text rather than a number, so arithmetic needs parsing first, and string order
    /// differs from numeric order: "10" sorts before "9".
    /// </summary>
    public string QtdeTotalParcela { get; set; } = null!;

    public string RazaoSocialNomeCompletoPfj { get; set; } = null!;

    public decimal? SaldoAcrescimo { get; set; }

    public decimal? SaldoDesconto { get; set; }

    public decimal? SaldoJuros { get; set; }

    public decimal? SaldoMulta { get; set; }

    public string? Serie { get; set; }

    public decimal? TaxaJuros { get; set; }

    public decimal? TaxaMulta { get; set; }

    public decimal? TotalValorMov { get; set; }

    public decimal? ValorEmAberto { get; set; }

    public decimal? ValorOriginal { get; set; }

    public DateTime? Vencimento { get; set; }

    public virtual FinTefBandeira? IdCodTefBandeiraNavigation { get; set; }

    public virtual FinContum? IdContaCaixaCorrenteNavigation { get; set; }

    public virtual FinContum? IdContaReceitaDespesaNavigation { get; set; }

    public virtual FinAlineaCheque? IdFinAlineaChequeNavigation { get; set; }

    /// <summary>
    /// Declared non-nullable but holds null until EF Core loads the related FinImportacao, so
    /// reading it on an entity fetched without Include gives null despite the type.
    /// </summary>
    public virtual FinImportacao IdImportacaoNavigation { get; set; } = null!;
}
