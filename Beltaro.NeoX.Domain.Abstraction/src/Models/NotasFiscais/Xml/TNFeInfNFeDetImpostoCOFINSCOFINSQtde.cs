/*
 * Quantity-based COFINS case: CST, the quantity base qBCProd, the per-unit amount vAliqProd and
 * the resulting vCOFINS, all as strings. No arithmetic is done here.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoCOFINSCOFINSQtde
    {
        [XmlElement("CST")]
        public string CST { get; set; }

        [XmlElement("qBCProd")]
        public string qBCProd { get; set; }

        [XmlElement("vAliqProd")]
        public string vAliqProd { get; set; }

        [XmlElement("vCOFINS")]
        public string vCOFINS { get; set; }
    }
}
