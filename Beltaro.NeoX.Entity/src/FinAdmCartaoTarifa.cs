/*
 * Maps LX_FIN.FIN_ADM_CARTAO_TARIFA, a row under a required FinAdmCartao. It repeats the card's
 * day-count and rate fields, adds MaximoDias and MaximoParcelas, and may be narrowed by the
 * optional IdFilialPfj and IdMelraviaFiltro ids.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_ADM_CARTAO_TARIFA.
/// </summary>
public partial class FinAdmCartaoTarifa
{
    public int IdTarifa { get; set; }

    public string DescTarifa { get; set; } = null!;

    public int DiaAcerto { get; set; }

    public int DiasEntreParcelas { get; set; }

    public int? DiasPrimeiraParcela { get; set; }

    public int IdAdmCartao { get; set; }

    public int? IdFilialPfj { get; set; }

    public int? IdMelraviaFiltro { get; set; }

    public int IdBeltaro { get; set; }

    public int MaximoDias { get; set; }

    public int MaximoParcelas { get; set; }

    public int? ParcelasMesFechado { get; set; }

    public decimal? TaxaAdministracao { get; set; }

    public decimal TaxaAdministracaoPos { get; set; }

    public decimal? TaxaMaxima { get; set; }

    public decimal? TaxaMinima { get; set; }

    /// <summary>
    /// Both Vigencia bounds are nullable, so a row can be open on either side. How an open bound is
    /// read is decided by the code that selects rows.
    /// </summary>
    public DateTime? VigenciaFinal { get; set; }

    public DateTime? VigenciaInicial { get; set; }

    public virtual FinAdmCartao IdAdmCartaoNavigation { get; set; } = null!;
}
