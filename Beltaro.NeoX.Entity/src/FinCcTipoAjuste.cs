/*
 * Maps one FinCcTipoAjuste lookup row with a required code and description. It collects the
 * FinCcAjuste rows and FinDefinicaoContaReceitaDespesa rows that refer to it, while
 * IdOperacaoFinalidade is an optional raw id with no navigation here.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CC_TIPO_AJUSTE.
/// </summary>
public partial class FinCcTipoAjuste
{
    public FinCcTipoAjuste()
    {
        FinCcAjustes = new HashSet<FinCcAjuste>();
        FinDefinicaoContaReceitaDespesas = new HashSet<FinDefinicaoContaReceitaDespesa>();
    }

    public int IdCcTipoAjuste { get; set; }

    public string CodCcTipoAjuste { get; set; } = null!;

    public string DescCcTipoAjuste { get; set; } = null!;

    public int? IdOperacaoFinalidade { get; set; }

    public virtual ICollection<FinCcAjuste> FinCcAjustes { get; set; }

    public virtual ICollection<FinDefinicaoContaReceitaDespesa> FinDefinicaoContaReceitaDespesas { get; set; }
}
