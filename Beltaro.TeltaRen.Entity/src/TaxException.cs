/*
 * Stores an optional exception id with its CstIbsCbs and Cclasstrib codes.
 */
namespace Beltaro.TeltaRen.Entity;

public partial class TaxException
{
    public int? TaxExceptionId { get; set; }

    public string? CstIbsCbs { get; set; }

    public string? Cclasstrib { get; set; }
}
