/*
 * Describes an ICMS tax code with its description, inactive flag, optional tax id and status, and
 * the tax exceptions, SAT coupon items and invoice items that use it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public partial class TributIcm
{
    public string TributIcms { get; set; } = null!;

    public string Descricao { get; set; } = null!;

    public DateTime? DataParaTransferencia { get; set; }

    public bool Inativo { get; set; }

    public byte? IdImposto { get; set; }

    public int LxStatusRegistro { get; set; }

    public virtual ICollection<CtbExcecaoImposto> CtbExcecaoImpostos { get; set; } = new HashSet<CtbExcecaoImposto>();

    public virtual ICollection<LojaCfSatItem> LojaCfSatItems { get; set; } = new HashSet<LojaCfSatItem>();

    /// <summary>
    /// Starts as an empty HashSet, like the two collections above; StatusNfeEnum.DigitadaLiberada
    /// is described as the only status whose invoice items may come without a TributIcms.
    /// </summary>
    public virtual ICollection<LojaNotaFiscalItem> LojaNotaFiscalItems { get; set; } = new HashSet<LojaNotaFiscalItem>();
}
