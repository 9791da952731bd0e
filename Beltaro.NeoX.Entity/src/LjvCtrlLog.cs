/*
 * Records one log entry for an LjvCtrl at DataHoraLog, with an LjvVendedor as operator. Both
 * navigations are required and are named after IdControle and IdOperadorCaixa.
 */
using System;

namespace Beltaro.NeoX.Entity;

public class LjvCtrlLog
{
    public int IdBeltaro { get; set; }

    public int IdOperadorCaixa { get; set; }

    public DateTime DataHoraLog { get; set; }

    public byte LxStatusOperacao { get; set; }

    public long IdControle { get; set; }

    public long IdControleLog { get; set; }

    public virtual LjvCtrl IdControleNavigation { get; set; } = null!;

    public virtual LjvVendedor IdOperadorCaixaNavigation { get; set; } = null!;
}
