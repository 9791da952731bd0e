/*
 * Maps an anonymous NF-e element with two child values for XmlSerializer; both stay null when
 * their element is absent.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMSST
    {
        [XmlElement("orig")]
        public string orig { get; set; }

        [XmlElement("CST")]
        public string CST { get; set; }
    }
}
