/*
 * ICMS00 case: origin, CST, base mode, base, rate and tax value, plus the FCP rate and value. All
 * of these stay as XML text. vICMS is not derived from vBC and pICMS here, so any consistency
 * check must parse the values first.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS00
    {
        [XmlElement("orig")]
        public string orig { get; set; }

        [XmlElement("CST")]
        public string CST { get; set; }

        [XmlElement("modBC")]
        public string modBC { get; set; }

        [XmlElement("vBC")]
        public string vBC { get; set; }

        [XmlElement("pICMS")]
        public string pICMS { get; set; }

        [XmlElement("vICMS")]
        public string vICMS { get; set; }

        [XmlElement("pFCP")]
        public string pFCP { get; set; }

        [XmlElement("vFCP")]
        public string vFCP { get; set; }
    }
}
