/*
 * COFINS case carrying just a CST string, with no base, rate or amount fields.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoCOFINSCOFINSNT
    {
        [XmlElement("CST")]
        public string CST { get; set; }
    }
}
