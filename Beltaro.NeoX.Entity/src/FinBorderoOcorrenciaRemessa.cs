/*
 * Maps one FinBorderoOcorrenciaRemessa lookup row with an optional code and description.
 * FinBorderoReceberParcela rows refer to it through their nullable IdBorderoOcorrenciaRemessa and
 * are gathered in this set.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_BORDERO_OCORRENCIA_REMESSA.
/// </summary>
public partial class FinBorderoOcorrenciaRemessa
{
    public FinBorderoOcorrenciaRemessa()
    {
        FinBorderoReceberParcelas = new HashSet<FinBorderoReceberParcela>();
    }

    public int IdBorderoOcorrenciaRemessa { get; set; }

    public string? CodigoOcorrenciaRemessa { get; set; }

    public string? DescricaoOcorrenciaRemessa { get; set; }

    public virtual ICollection<FinBorderoReceberParcela> FinBorderoReceberParcelas { get; set; }
}
