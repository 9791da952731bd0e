/*
 * ICMSSN102 case with just origin and CSOSN; it has no base, rate, value or credit field.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMSSN102
    {
        [XmlElement("orig")]
        public string orig { get; set; }

        [XmlElement("CSOSN")]
        public string CSOSN { get; set; }
    }
}
