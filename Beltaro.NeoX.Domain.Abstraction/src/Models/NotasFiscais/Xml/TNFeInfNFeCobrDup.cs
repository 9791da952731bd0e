/*
 * One installment with nDup, dVenc and vDup kept as raw XML text; dVenc is never parsed as a date
 * here.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeCobrDup
    {
        [XmlElement("nDup")]
        public string nDup { get; set; }

        [XmlElement("dVenc")]
        public string dVenc { get; set; }

        [XmlElement("vDup")]
        public string vDup { get; set; }
    }
}
