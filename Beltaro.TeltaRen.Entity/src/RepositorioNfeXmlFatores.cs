/*
 * Holds one row attached to a RepositorioNfeXml, pairing a barcode and supplier item code with a
 * unit and a conversion factor.
 */
#nullable disable
namespace Beltaro.TeltaRen.Entity;

public class RepositorioNfeXmlFatores
{
    /// <summary>
    /// Plain int here while the parent's IdRepositorio is int?, so an unset id reads 0 on this
    /// side.
    /// </summary>
    public int IdRepositorio { get; set; }
    public int IdRepositorioNfeXmlFatores { get; set; }
    public string CodigoBarra { get; set; }
    public string CodigoItemFornecedor { get; set; }
    public decimal? FatorConversaoUnidadeTributaria { get; set; }
    public string Unidade { get; set; }
    public virtual RepositorioNfeXml IdRepositorioNavigation { get; set; }
}
