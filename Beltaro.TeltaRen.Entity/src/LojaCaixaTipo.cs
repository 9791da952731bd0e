/*
 * Plain data holder for one cash entry type code, its flags and the entries that use it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Cash register entry type; TipoLancamentoCaixa is the code.
/// </summary>
public partial class LojaCaixaTipo
{
    public string TipoLancamentoCaixa { get; set; } = null!;

    public string? DescLancCaixa { get; set; }

    public string? IndicadorMovCaixa { get; set; }

    /// <summary>
    /// The inactive and default flags cannot be null and read false when unset.
    /// </summary>
    public bool Inativo { get; set; }

    public bool LancamentoPadrao { get; set; }

    public byte? TipoFiscal { get; set; }

    public int? LxStatusRegistro { get; set; }

    public byte[]? Timestamp { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    /// <summary>
    /// Inverse of LojaCaixaLancamento.TipoLancamentoCaixaNavigation; starts empty.
    /// </summary>
    public virtual ICollection<LojaCaixaLancamento> LojaCaixaLancamentos { get; set; } = new List<LojaCaixaLancamento>();
}
