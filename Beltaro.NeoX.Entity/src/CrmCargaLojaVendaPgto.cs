/*
 * Entity for one payment line of a loaded store sale, with optional links to LjvAdmCartao,
 * LjvCondicaoPagamento, TcsMoedaIndicador and LjvTipoPgto.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_CARGA_LOJA_VENDA_PGTO.
/// </summary>
public partial class CrmCargaLojaVendaPgto
{
    public int IdAtendimentoCargaPgto { get; set; }

    public short? IdAdmCartao { get; set; }

    public int IdAtendimentoCarga { get; set; }

    public int? IdCondicaoPagamento { get; set; }

    public int IdBeltaro { get; set; }

    public short? IdMoedaIndicador { get; set; }

    /// <summary>
    /// A nullable byte whose navigation is LxIdTipoPgtoNavigation rather than following the
    /// IdXNavigation naming used elsewhere.
    /// </summary>
    public byte? LxIdTipoPgto { get; set; }

    public int? Parcela { get; set; }

    public int? PrazoEmDias { get; set; }

    /// <summary>
    /// Required and 0 when new, while Parcela is nullable; nothing in this class ties one to the
    /// other.
    /// </summary>
    public int QtdParcelas { get; set; }

    public decimal? Valor { get; set; }

    public virtual LjvAdmCartao? IdAdmCartaoNavigation { get; set; }

    public virtual CrmCargaLojaVendum IdAtendimentoCargaNavigation { get; set; } = null!;

    public virtual LjvCondicaoPagamento? IdCondicaoPagamentoNavigation { get; set; }

    public virtual TcsMoedaIndicador? IdMoedaIndicadorNavigation { get; set; }

    public virtual LjvTipoPgto? LxIdTipoPgtoNavigation { get; set; }
}
