/*
 * Maps one FinConciliacaoCc row for one FinContum, reached through the required IdContaFinanceira.
 * It owns the FinConciliacaoCcExtratoSistema lines that name it. ValorExtrato, ValorSistema and
 * Diferenca are three separate nullable fields, and the class does not derive Diferenca from the
 * other two.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONCILIACAO_CC.
/// </summary>
public partial class FinConciliacaoCc
{
    public FinConciliacaoCc()
    {
        FinConciliacaoCcExtratoSistemas = new HashSet<FinConciliacaoCcExtratoSistema>();
    }

    public int IdFinConciliacaoCc { get; set; }

    public DateTime? DataConciliacao { get; set; }

    public decimal? Diferenca { get; set; }

    public int IdContaFinanceira { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdUsuario { get; set; }

    /// <summary>
    /// IndicaAutomatico starts false on a new instance.
    /// </summary>
    public bool IndicaAutomatico { get; set; }

    public decimal? ValorExtrato { get; set; }

    public decimal? ValorSistema { get; set; }

    public virtual FinContum IdContaFinanceiraNavigation { get; set; } = null!;

    public virtual ICollection<FinConciliacaoCcExtratoSistema> FinConciliacaoCcExtratoSistemas { get; set; }
}
