/*
 * Tax rule with an id, a description, an aggregated-margin percentage and a link to its tax
 * situation code; no constructor sets that link.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LcfImpostoRegraView
{   
    public long IdImpostoRegra { get; set; }

    public string DescImpostoRegra { get; set; }

    public decimal PorcMargemAgregada { get; set; }

    public virtual LcfImpostoCstView IdImpostoCstNavigation { get; set; }
}
