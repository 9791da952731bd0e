/*
 * Maps two optional free-text elements, left null when absent and omitted on output when null.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeInfAdic
    {
        [XmlElement("infAdFisco")]
        public string infAdFisco { get; set; }

        [XmlElement("infCpl")]
        public string infCpl { get; set; }
    }
}
