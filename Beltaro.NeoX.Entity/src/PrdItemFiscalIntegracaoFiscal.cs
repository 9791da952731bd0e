/*
 * Tracks an integration request for a fiscal item, which holds at most one through its single
 * nullable reference. Each request owns a log set that the constructor starts empty.
 * DataProcessamento stays null until set, and Chave starts null despite its non-nullable type.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class PrdItemFiscalIntegracaoFiscal
{
    public PrdItemFiscalIntegracaoFiscal()
    {
        PrdItemFiscalLogIntegracaoFiscals = new HashSet<PrdItemFiscalLogIntegracaoFiscal>();
    }

    public int IdBeltaro { get; set; }

    public int IdItemFiscal { get; set; }

    public DateTime DataSolicitacao { get; set; }

    public string Chave { get; set; } = null!;

    public DateTime? DataProcessamento { get; set; }

    public short LxStatusIntegracaoFiscal { get; set; }

    public virtual PrdItemFiscal IdItemFiscalNavigation { get; set; } = null!;

    public virtual ICollection<PrdItemFiscalLogIntegracaoFiscal> PrdItemFiscalLogIntegracaoFiscals { get; set; }
}
