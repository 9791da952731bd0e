/*
 * ICMS40 case: origin, CST, one choice value and a reason code.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS40
    {
        [XmlElement("orig")]
        public string orig { get; set; }

        [XmlElement("CST")]
        public string CST { get; set; }

        /// <summary>
        /// Item holds vICMS or vICMSDeson, never both. ItemElementName tells which, so check it
        /// before treating Item as either amount, and set it along with Item when writing.
        /// </summary>
        [XmlElement("vICMS", typeof(string))]
        [XmlElement("vICMSDeson", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        [XmlIgnore]
        public ItemChoiceType6 ItemElementName { get; set; }

        [XmlElement("motDesICMS")]
        public string motDesICMS { get; set; }
    }
}
