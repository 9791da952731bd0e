/*
 * Entity for one integration request identified by Chave and tied to a required
 * LcfOperacaoFinalidade. It holds a status byte, nullable request and processing dates, and a
 * collection of LcfLogIntegracaoFiscal rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_INTEGRACAO_FISCAL.
/// </summary>
public partial class LcfIntegracaoFiscal
{
    public LcfIntegracaoFiscal()
    {
        LcfLogIntegracaoFiscals = new HashSet<LcfLogIntegracaoFiscal>();
    }

    public int IdIntegracaoFiscal { get; set; }

    public string Chave { get; set; } = null!;

    public DateTime? DataProcessamento { get; set; }

    public DateTime? DataSolicitacao { get; set; }

    public int IdOperacaoFinalidade { get; set; }

    public byte LxStatusIntegracaoFiscal { get; set; }

    public virtual LcfOperacaoFinalidade IdOperacaoFinalidadeNavigation { get; set; } = null!;

    public virtual ICollection<LcfLogIntegracaoFiscal> LcfLogIntegracaoFiscals { get; set; }
}
