/*
 * Stores one ValorMov with a Vencimento and a status byte for a contract dependent, optionally
 * tied to an IdAtendimento, and collects the FinReceberFatura rows linked to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONTRATO_CREDITO_MOV.
/// </summary>
public partial class FinContratoCreditoMov
{
    public FinContratoCreditoMov()
    {
        FinReceberFaturas = new HashSet<FinReceberFatura>();
    }

    public int IdContratoCreditoMov { get; set; }

    public int? IdAtendimento { get; set; }

    public int IdContratoCreditoDependente { get; set; }

    public int IdBeltaro { get; set; }

    public byte? LxStatusContratoCreditoMov { get; set; }

    public decimal? ValorMov { get; set; }

    public DateTime? Vencimento { get; set; }

    public virtual FinContratoCreditoDependente IdContratoCreditoDependenteNavigation { get; set; } = null!;

    /// <summary>
    /// Created empty in the constructor; FinContratoCredito also declares a FinReceberFaturas
    /// collection of the same type.
    /// </summary>
    public virtual ICollection<FinReceberFatura> FinReceberFaturas { get; set; }
}
