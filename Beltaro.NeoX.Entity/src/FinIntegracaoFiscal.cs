/*
 * Holds one integration request with a required Chave, a status byte and request and processing
 * times. It also holds the FinLogIntegracaoFiscal entries attached to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_INTEGRACAO_FISCAL.
/// </summary>
public partial class FinIntegracaoFiscal
{
    public FinIntegracaoFiscal()
    {
        FinLogIntegracaoFiscals = new HashSet<FinLogIntegracaoFiscal>();
    }

    public int IdIntegracaoFiscal { get; set; }

    public string Chave { get; set; } = null!;

    public DateTime? DataProcessamento { get; set; }

    public DateTime? DataSolicitacao { get; set; }

    public int? IdAtendimentoPgto { get; set; }

    public int IdBeltaro { get; set; }

    /// <summary>
    /// Non-nullable byte, so a new instance starts at status 0.
    /// </summary>
    public byte LxStatusIntegracaoFiscal { get; set; }

    public virtual ICollection<FinLogIntegracaoFiscal> FinLogIntegracaoFiscals { get; set; }
}
