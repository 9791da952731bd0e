/*
 * Holds one transaction intermediary, identified by IdIntermediador, with Cnpj, NomeFantasia and
 * two flags, plus the per-filial settings and fiscal notes that point back to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaIntermediadoresTransacao
{
    public int IdIntermediador { get; set; }

    public string? Cnpj { get; set; }

    public string? NomeFantasia { get; set; }

    public bool Inativo { get; set; }

    public bool EnviaLojaVarejo { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    /// <summary>
    /// Both collections start as empty HashSet instances, so they can be enumerated on a new object
    /// without a null check.
    /// </summary>
    public virtual ICollection<LojaIntermediadoresTransacaoFilial> LojaIntermediadoresTransacaoFilials { get; set; } = new HashSet<LojaIntermediadoresTransacaoFilial>();

    public virtual ICollection<LojaNotaFiscal> LojaNotaFiscals { get; set; } = new HashSet<LojaNotaFiscal>();
}
