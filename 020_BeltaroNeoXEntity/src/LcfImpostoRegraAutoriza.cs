using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// LcfImpostoRegraAutoriza row.
/// </summary>
public partial class LcfImpostoRegraAutoriza
{
}
