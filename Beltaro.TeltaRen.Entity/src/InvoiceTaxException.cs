using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Tax exception id returned by the database function for an invoice line.
/// </summary>
public partial class InvoiceTaxException
{
    public int? TaxExceptionId { get; set; }
}
