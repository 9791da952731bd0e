/*
 * Rate-based COFINS case: CST, the base vBC, the rate pCOFINS and the resulting vCOFINS, all as
 * strings. Nothing here recomputes vCOFINS from vBC and pCOFINS.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoCOFINSCOFINSAliq
    {
        [XmlElement("CST")]
        public string CST { get; set; }

        [XmlElement("vBC")]
        public string vBC { get; set; }

        [XmlElement("pCOFINS")]
        public string pCOFINS { get; set; }

        [XmlElement("vCOFINS")]
        public string vCOFINS { get; set; }
    }
}
