/*
 * Stores one log text for an integration request: despite its name, IdItemFiscalNavigation is
 * typed PrdItemFiscalIntegracaoFiscal, not the fiscal item.
 */
using System;

namespace Beltaro.NeoX.Entity;

public class PrdItemFiscalLogIntegracaoFiscal
{
    public int IdBeltaro { get; set; }

    public long IdPrdItemFiscalLogIntegracaoFiscal { get; set; }

    public int IdItemFiscal { get; set; }

    public DateTime DataCriacao { get; set; }

    public string Log { get; set; } = null!;

    public virtual PrdItemFiscalIntegracaoFiscal IdItemFiscalNavigation { get; set; } = null!;
}
