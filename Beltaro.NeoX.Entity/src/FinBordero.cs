/*
 * Maps one FinBordero row, tied to one FinContum through the required IdContaFinanceira. It holds
 * the FinBorderoReceberParcela rows that name it through IdBordero.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_BORDERO.
/// </summary>
public partial class FinBordero
{
    public FinBordero()
    {
        FinBorderoReceberParcelas = new HashSet<FinBorderoReceberParcela>();
    }

    public int IdBordero { get; set; }

    public DateTime? DataCriacao { get; set; }

    public DateTime? DataProcessamento { get; set; }

    public int IdContaFinanceira { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdUsuario { get; set; }

    public byte? LxTipoBordero { get; set; }

    public string? NomeArquivo { get; set; }

    /// <summary>
    /// Processado starts false on a new instance, while DataProcessamento and LxTipoBordero start
    /// null. Each is set independently, and nothing here keeps them in step.
    /// </summary>
    public bool Processado { get; set; }

    public virtual FinContum IdContaFinanceiraNavigation { get; set; } = null!;

    public virtual ICollection<FinBorderoReceberParcela> FinBorderoReceberParcelas { get; set; }
}
