using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Supplier subtype; SubTipoFornecedor and Tipo identify it.
/// </summary>
public partial class FornecedorSubTipo
{
    public string SubTipoFornecedor { get; set; } = null!;

    public string Tipo { get; set; } = null!;

    public DateTime? DataParaTransferencia { get; set; }
}
