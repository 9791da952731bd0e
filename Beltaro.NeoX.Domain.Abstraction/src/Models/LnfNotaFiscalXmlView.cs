/*
 * Pairs an invoice access key with the XML text generated for it.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LnfNotaFiscalXmlView
{
    public LnfNotaFiscalXmlView() { }

	public string? NfDanfeChave { get; set; }
	public string? XmlGerado { get; set; }
}
