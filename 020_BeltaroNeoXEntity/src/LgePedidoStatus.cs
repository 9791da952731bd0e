using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// LgePedidoStatus row.
/// </summary>
public partial class LgePedidoStatus
{
}
