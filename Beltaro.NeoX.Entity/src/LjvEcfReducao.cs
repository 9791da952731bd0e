/*
 * Holds one LjvEcfReducao for a DataMovimento. It records a Cro, a CooInicial to CooFinal span,
 * nullable Gt and sale values, and status bytes. It is the parent of its Gerencial, NaoFiscal,
 * Pgto and Totalizador rows and of LjvIntegracaoFiscal rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class LjvEcfReducao
{
    public int IdBeltaro { get; set; }

    public DateTime DataMovimento { get; set; }

    public short Cro { get; set; }

    public int CooInicial { get; set; }

    public int CooFinal { get; set; }

    /// <summary>
    /// GtInicial, GtFinal and both sale values are nullable decimals, so arithmetic on them lifts
    /// to null. For example, GtFinal - GtInicial gives null in C# if either side is null, instead
    /// of a number.
    /// </summary>
    public decimal? GtInicial { get; set; }

    public decimal? GtFinal { get; set; }

    public decimal? ValorVendaBruta { get; set; }

    public decimal? ValorVendaLiquida { get; set; }

    public byte LxOrigemMovimento { get; set; }

    public string Obs { get; set; } = null!;

    public byte LxStatusRegistro { get; set; }

    public int? GnfCancelado { get; set; }

    public int? CcfCancelado { get; set; }

    public short LxStatusIntegracaoFiscal { get; set; }

    public byte LxStatusReducao { get; set; }

    /// <summary>
    /// The four child classes store this value as their IdEcfReducao. The navigation below is typed
    /// LjvEcfOperacao, so the same value also names the operation this row belongs to.
    /// </summary>
    public long IdEcfReducao { get; set; }

    public virtual LjvEcfOperacao IdEcfReducaoNavigation { get; set; } = null!;

    /// <summary>
    /// All five collections start as empty HashSets, so none is null on a new instance.
    /// </summary>
    public virtual ICollection<LjvEcfReducaoGerencial> LjvEcfReducaoGerencials { get; set; } = new HashSet<LjvEcfReducaoGerencial>();

    public virtual ICollection<LjvEcfReducaoNaoFiscal> LjvEcfReducaoNaoFiscals { get; set; } = new HashSet<LjvEcfReducaoNaoFiscal>();

    public virtual ICollection<LjvEcfReducaoPgto> LjvEcfReducaoPgtos { get; set; } = new HashSet<LjvEcfReducaoPgto>();

    public virtual ICollection<LjvEcfReducaoTotalizador> LjvEcfReducaoTotalizadors { get; set; } = new HashSet<LjvEcfReducaoTotalizador>();

    public virtual ICollection<LjvIntegracaoFiscal> LjvIntegracaoFiscals { get; set; } = new HashSet<LjvIntegracaoFiscal>();
}
