/*
 * Maps one FinBorderoMotivoRejeicao lookup row with an optional code and description.
 * FinBorderoReceberParcela rows point at it through their nullable IdBorderoMotivoRejeicao, and
 * this set gathers them.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_BORDERO_MOTIVO_REJEICAO.
/// </summary>
public partial class FinBorderoMotivoRejeicao
{
    public FinBorderoMotivoRejeicao()
    {
        FinBorderoReceberParcelas = new HashSet<FinBorderoReceberParcela>();
    }

    public int IdBorderoMotivoRejeicao { get; set; }

    public string? CodigoMotivoRejeicao { get; set; }

    public string? DescricaoMotivoRejeicao { get; set; }

    public virtual ICollection<FinBorderoReceberParcela> FinBorderoReceberParcelas { get; set; }
}
