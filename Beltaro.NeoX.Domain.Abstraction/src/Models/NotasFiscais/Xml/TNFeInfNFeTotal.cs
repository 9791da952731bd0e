/*
 * Wraps the single ICMSTot group; it stays null when the element is absent.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTotal
    {
        [XmlElement("ICMSTot")]
        public TNFeInfNFeTotalICMSTot ICMSTot { get; set; }
    }
}
