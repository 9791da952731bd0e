/*
 * Is the PISOutr variant of TNFeInfNFeDetImpostoPIS.Item: a CST, then a run of alternative string
 * elements in Items, then vPIS.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoPISPISOutr
    {
        [XmlElement("CST")]
        public string CST { get; set; }

        /// <summary>
        /// Four string elements share one array, so the serializer needs ItemsElementName, aligned
        /// by index, to know which name each value has.
        /// </summary>
        [XmlElement("pPIS", typeof(string))]
        [XmlElement("qBCProd", typeof(string))]
        [XmlElement("vAliqProd", typeof(string))]
        [XmlElement("vBC", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items { get; set; }

        [XmlIgnore]
        public ItemsChoiceType2[] ItemsElementName { get; set; }

        [XmlElement("vPIS")]
        public string vPIS { get; set; }
    }
}
