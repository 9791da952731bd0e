/*
 * Taxed IPI case: a CST, then rate or unit inputs in Items, then vIPI.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TIpiIPITrib
    {
        [XmlElement("CST")]
        public string CST { get; set; }

        /// <summary>
        /// Parallel arrays: entry i of ItemsElementName names the element written or read for
        /// Items[i], so both arrays must be filled together.
        /// </summary>
        [XmlElement("pIPI", typeof(string))]
        [XmlElement("qUnid", typeof(string))]
        [XmlElement("vBC", typeof(string))]
        [XmlElement("vUnid", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items { get; set; }

        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName { get; set; }

        [XmlElement("vIPI")]
        public string vIPI { get; set; }
    }
}
