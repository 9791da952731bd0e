/*
 * Holds one movement against a FinReceberParcela: a date, an amount and an optional
 * IdDocMovResumo. It also records, per movement, Acrescimo, Desconto, Juros and Multa in Gerado
 * and Efetivado forms, each with a Padrao twin. These mirror the Total fields on the installment,
 * which are stored separately and not summed here. Typed FinReceberParcelaValor rows reference the
 * movement.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_RECEBER_PARCELA_MOV.
/// </summary>
public partial class FinReceberParcelaMov
{
    public FinReceberParcelaMov()
    {
        // Starts as an empty set, so values can be attached to a new movement before saving.
        FinReceberParcelaValors = new HashSet<FinReceberParcelaValor>();
    }

    public int IdReceberParcelaMov { get; set; }

    public decimal? AcrescimoEfetivado { get; set; }

    public decimal? AcrescimoEfetivadoPadrao { get; set; }

    public decimal? AcrescimoGerado { get; set; }

    public decimal? AcrescimoGeradoPadrao { get; set; }

    public DateTime? DataMov { get; set; }

    public decimal? DescontoEfetivado { get; set; }

    public decimal? DescontoEfetivadoPadrao { get; set; }

    public decimal? DescontoGerado { get; set; }

    public decimal? DescontoGeradoPadrao { get; set; }

    public int? IdDocMovResumo { get; set; }

    public int IdBeltaro { get; set; }

    public int IdReceberParcela { get; set; }

    public decimal? JurosEfetivado { get; set; }

    public decimal? JurosEfetivadoPadrao { get; set; }

    public decimal? JurosGerado { get; set; }

    public decimal? JurosGeradoPadrao { get; set; }

    public decimal? MultaEfetivada { get; set; }

    public decimal? MultaEfetivadaPadrao { get; set; }

    public decimal? MultaGerada { get; set; }

    public decimal? MultaGeradaPadrao { get; set; }

    public decimal? ValorMov { get; set; }

    public decimal? ValorMovPadrao { get; set; }

    public virtual FinReceberParcela IdReceberParcelaNavigation { get; set; } = null!;

    public virtual ICollection<FinReceberParcelaValor> FinReceberParcelaValors { get; set; }
}
