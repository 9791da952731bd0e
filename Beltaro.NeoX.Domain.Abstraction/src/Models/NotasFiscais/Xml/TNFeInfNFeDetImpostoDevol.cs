/*
 * Returned-goods data for an item: the percentage pDevol and, inside IPI, the returned IPI value.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoDevol
    {
        [XmlElement("pDevol")]
        public string pDevol { get; set; }

        [XmlElement("IPI")]
        public TNFeInfNFeDetImpostoDevolIPI IPI { get; set; }
    }
}
