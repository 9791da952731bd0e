/*
 * Maps one FinBorderoOcorrenciaRetorno lookup row with an optional code and description.
 * FinBorderoReceberParcela rows refer to it through their nullable IdBorderoOcorrenciaRetorno and
 * are gathered in this set.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_BORDERO_OCORRENCIA_RETORNO.
/// </summary>
public partial class FinBorderoOcorrenciaRetorno
{
    public FinBorderoOcorrenciaRetorno()
    {
        FinBorderoReceberParcelas = new HashSet<FinBorderoReceberParcela>();
    }

    public int IdBorderoOcorrenciaRetorno { get; set; }

    public string? CodigoOcorrenciaRetorno { get; set; }

    public string? DescricaoOcorrenciaRetorno { get; set; }

    public virtual ICollection<FinBorderoReceberParcela> FinBorderoReceberParcelas { get; set; }
}
