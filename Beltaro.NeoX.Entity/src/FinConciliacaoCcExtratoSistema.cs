/*
 * Maps one FinConciliacaoCcExtratoSistema line under a required FinConciliacaoCc, with separate
 * nullable Credito and Debito amounts. IdConciliado is an optional raw id with no navigation, and
 * LxTipoConciliacaoCc is an optional byte.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONCILIACAO_CC_EXTRATO_SISTEMA.
/// </summary>
public partial class FinConciliacaoCcExtratoSistema
{
    public int IdFinConciliacaoCcExtratoSistema { get; set; }

    public decimal? Credito { get; set; }

    public DateTime? DataMov { get; set; }

    public decimal? Debito { get; set; }

    public int? IdConciliado { get; set; }

    public int IdFinConciliacaoCc { get; set; }

    public int IdBeltaro { get; set; }

    public byte? LxTipoConciliacaoCc { get; set; }

    public virtual FinConciliacaoCc IdFinConciliacaoCcNavigation { get; set; } = null!;
}
