using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Next payment sequence returned by the database function.
/// </summary>
public partial class GetNextPaymentSequence
{
    public string? NexPayment { get; set; }
}
