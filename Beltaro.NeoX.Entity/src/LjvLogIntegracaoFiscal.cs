/*
 * Holds a single required log text attached to one LjvIntegracaoFiscal and appears in that
 * parent's LjvLogIntegracaoFiscals collection.
 */
using System;

namespace Beltaro.NeoX.Entity;

public partial class LjvLogIntegracaoFiscal
{
    public int IdBeltaro { get; set; }

    public long IdLogIntegracaoFiscal { get; set; }

    public long IdIntegracaoFiscal { get; set; }

    public DateTime DataCriacao { get; set; }

    public string Log { get; set; } = null!;

    public virtual LjvIntegracaoFiscal IdIntegracaoFiscalNavigation { get; set; } = null!;
}
