/*
 * Holds only vIPIDevol, the returned IPI amount, as the string read from the XML.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoDevolIPI
    {
        [XmlElement("vIPIDevol")]
        public string vIPIDevol { get; set; }
    }
}
