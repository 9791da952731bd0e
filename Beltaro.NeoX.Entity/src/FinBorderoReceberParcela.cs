/*
 * Maps one FinBorderoReceberParcela row, which ties a FinReceberParcela to a FinBordero through
 * two required keys. It may also point at a FinBorderoMotivoRejeicao, a
 * FinBorderoOcorrenciaRemessa, a FinBorderoOcorrenciaRetorno and, through IdBancoCobrador, a
 * FinBanco. Each of those targets keeps a FinBorderoReceberParcelas set that holds this row.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_BORDERO_RECEBER_PARCELA.
/// </summary>
public partial class FinBorderoReceberParcela
{
    public int IdBorderoReceberParcela { get; set; }

    /// <summary>
    /// AgenciaCobradora and BancoCobrador are free strings kept beside the IdBancoCobrador key. A
    /// row can therefore carry a bank as text while IdBancoCobrador is null, or hold both with
    /// differing content.
    /// </summary>
    public string? AgenciaCobradora { get; set; }

    public string? BancoCobrador { get; set; }

    public DateTime? DataCredito { get; set; }

    public DateTime? DataOcorrencia { get; set; }

    public int? IdBancoCobrador { get; set; }

    public int IdBordero { get; set; }

    public int? IdBorderoMotivoRejeicao { get; set; }

    public int? IdBorderoOcorrenciaRemessa { get; set; }

    public int? IdBorderoOcorrenciaRetorno { get; set; }

    public int IdBeltaro { get; set; }

    public int IdReceberParcela { get; set; }

    /// <summary>
    /// NossoNumero, NumeroControleParticipante, NumeroDocumento and SeuNumero are separate optional
    /// strings, and this class enforces no format on them.
    /// </summary>
    public string? NossoNumero { get; set; }

    public string? NumeroControleParticipante { get; set; }

    public string? NumeroDocumento { get; set; }

    public string? SeuNumero { get; set; }

    /// <summary>
    /// Every amount is decimal? and starts null. Nothing here sums them or checks ValorPago against
    /// ValorDocumento.
    /// </summary>
    public decimal? ValorAbatimento { get; set; }

    public decimal? ValorDespesaCobranca { get; set; }

    public decimal? ValorDocumento { get; set; }

    public decimal? ValorIof { get; set; }

    public decimal? ValorMoraJuros { get; set; }

    public decimal? ValorOutrasDespesas { get; set; }

    public decimal? ValorOutrosCreditos { get; set; }

    public decimal? ValorPago { get; set; }

    /// <summary>
    /// Each optional key pairs with a nullable navigation. IdBordero and IdReceberParcela pair with
    /// required ones whose null! initializer only silences the compiler.
    /// </summary>
    public virtual FinBanco? IdBancoCobradorNavigation { get; set; }

    public virtual FinBordero IdBorderoNavigation { get; set; } = null!;

    public virtual FinBorderoMotivoRejeicao? IdBorderoMotivoRejeicaoNavigation { get; set; }

    public virtual FinBorderoOcorrenciaRemessa? IdBorderoOcorrenciaRemessaNavigation { get; set; }

    public virtual FinBorderoOcorrenciaRetorno? IdBorderoOcorrenciaRetornoNavigation { get; set; }

    public virtual FinReceberParcela IdReceberParcelaNavigation { get; set; } = null!;
}
