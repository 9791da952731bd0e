/*
 * Describes a payment type by code and description, with cash and inactive flags; its installment
 * collection starts as an empty HashSet, so new instances can be added to directly.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public partial class TiposPgto
{
    public string TipoPgto { get; set; } = null!;

    public string DescTipoPgto { get; set; } = null!;

    public bool TipoAVista { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public bool Inativo { get; set; }

    public virtual ICollection<LojaVendaParcela> LojaVendaParcelas { get; set; } = new HashSet<LojaVendaParcela>();
}
