/*
 * Holds one LjvCtrlConferencia row for an LjvCtrl, found through IdControle. It has required links
 * to LjvCtrl and LjvTefRede and optional links to LjvAdmCartao, LjvTerminal, LjvCaixaCtrl and
 * LjvTipoPgto.
 */
using System;

namespace Beltaro.NeoX.Entity;

public class LjvCtrlConferencia
{
    public int IdBeltaro { get; set; }

    public int IdCtrlConferencia { get; set; }

    /// <summary>
    /// LxIdTipoPgto, IdAdmCartao, IdTerminal and IdCaixaCtrl are nullable, as are their navigations
    /// below, so a record can lack any of those four links.
    /// </summary>
    public byte? LxIdTipoPgto { get; set; }

    public short? IdAdmCartao { get; set; }

    public int? IdTerminal { get; set; }

    public DateTime DataMov { get; set; }

    public byte LxTipoCtrlTipoPgto { get; set; }

    public byte LxStatusConferencia { get; set; }

    public byte LxTipoConferencia { get; set; }

    public string? ObsConferencia { get; set; }

    /// <summary>
    /// The type is non-nullable, but the initializer is null!, so a new instance holds null here
    /// until set. The same holds for LxCodTefRede and IdCodTefBandeira.
    /// </summary>
    public string ObsIntegracao { get; set; } = null!;

    public string LxCodTefRede { get; set; } = null!;

    public string IdCodTefBandeira { get; set; } = null!;

    public long? IdCaixaCtrl { get; set; }

    public long IdControle { get; set; }

    public virtual LjvAdmCartao? IdAdmCartaoNavigation { get; set; }

    public virtual LjvCaixaCtrl? IdCaixaCtrlNavigation { get; set; }

    public virtual LjvCtrl IdControleNavigation { get; set; } = null!;

    public virtual LjvTerminal? IdTerminalNavigation { get; set; }

    public virtual LjvTefRede LxCodTefRedeNavigation { get; set; } = null!;

    public virtual LjvTipoPgto? LxIdTipoPgtoNavigation { get; set; }
}
