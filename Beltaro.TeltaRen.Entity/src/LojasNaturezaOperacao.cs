/*
 * Describes a nature-of-operation code with its description, module filter, in-state flag and
 * accounting entry settings. It lists the LojaCfSat and LojaNotaFiscal records that reference it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class LojasNaturezaOperacao
{
    public string NaturezaOperacaoCodigo { get; set; } = null!;

    public string NaturezaOperacao { get; set; } = null!;

    public string NaturezaDescricao { get; set; } = null!;

    public string ModuloFiltro { get; set; } = null!;

    public bool OperacaoDentroEstado { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string Observacao { get; set; } = null!;

    /// <summary>
    /// An int? rather than a bool, so null, 0 and any other number are all possible, and callers
    /// must decide how each one counts.
    /// </summary>
    public int? Inativo { get; set; }

    public string NaturezaSaida { get; set; } = null!;

    public string NaturezaEntrada { get; set; } = null!;

    public int? CtbTipoOperacao { get; set; }

    public string LxTipoLancamento { get; set; } = null!;

    public int? LancamentoPadrao { get; set; }

    public int? LancamentoPadraoImposto { get; set; }

    public int LxStatusRegistro { get; set; }

    public virtual ICollection<LojaCfSat> LojaCfSats { get; set; } = new List<LojaCfSat>();

    public virtual ICollection<LojaNotaFiscal> LojaNotaFiscals { get; set; } = new List<LojaNotaFiscal>();
}
