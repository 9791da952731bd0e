/*
 * Lookup row for a byte IndicadorCfop code, the same type CtbExcecaoImposto.IndicadorCfop has. Its
 * reverse collections hold the CtbExcecaoImposto, LojaCfSatItem and LojaNotaFiscalItem rows that
 * refer to it, and all three start empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class CtbLxIndicadorCfop
{
    public string DescricaoIndicadorCfop { get; set; } = null!;

    public byte IndicadorCfop { get; set; }

    public bool Inativo { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual ICollection<CtbExcecaoImposto> CtbExcecaoImpostos { get; set; }

    public virtual ICollection<LojaCfSatItem> LojaCfSatItems { get; set; }

    public virtual ICollection<LojaNotaFiscalItem> LojaNotaFiscalItems { get; set; }

    public CtbLxIndicadorCfop()
    {
        CtbExcecaoImpostos = new HashSet<CtbExcecaoImposto>();
        LojaCfSatItems = new HashSet<LojaCfSatItem>();
        LojaNotaFiscalItems = new HashSet<LojaNotaFiscalItem>();
    }
}
