/*
 * Describes one store terminal: its peripheral flags, type, period and status, the LojasVarejo it
 * belongs to, and the LojaVendaPgto records that point back to it through
 * LojaVendaPgto.LojaTerminai.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class LojaTerminai
{
    public string Terminal { get; set; } = null!;

    public string CodigoFilial { get; set; } = null!;

    public string Periodo { get; set; } = null!;

    public string SequencialLancCaixa { get; set; } = null!;

    public bool LeitorCheque { get; set; }

    public bool LeitorCartao { get; set; }

    public bool ImpressoraCheque { get; set; }

    public bool ImpressoraFiscal { get; set; }

    public bool ImpressaoTiket { get; set; }

    public string TipoTerminal { get; set; } = null!;

    public DateTime? DataParaTransferencia { get; set; }

    /// <summary>
    /// Null means no status is recorded; DataUltimoStatus is a separate value and does not change
    /// when this one changes.
    /// </summary>
    public byte? Status { get; set; }

    public DateTime? DataUltimoStatus { get; set; }

    public virtual LojasVarejo CodigoFilialNavigation { get; set; } = null!;

    public virtual ICollection<LojaVendaPgto> LojaVendaPgtos { get; set; } = new List<LojaVendaPgto>();
}
