using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_TCS.TABELA_IDENT. It has no key, so EF Core reads it without tracking.
/// </summary>
public partial class TabelaIdent
{
    public string ColunaBigint { get; set; } = null!;

    public string ColunaGuid { get; set; } = null!;

    public string Tabela { get; set; } = null!;

    public long? ValorBigint { get; set; }

    public Guid? ValorGuid { get; set; }
}
