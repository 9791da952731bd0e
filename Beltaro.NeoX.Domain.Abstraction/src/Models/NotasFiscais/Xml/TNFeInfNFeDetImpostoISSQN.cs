/*
 * Maps the ISSQN group as three fixed text elements and then a run of optional ones. XmlSerializer
 * reads that run into one string array, with a parallel array recording which element each value
 * came from.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoISSQN
    {
        [XmlElement("vBC")]
        public string vBC { get; set; }

        [XmlElement("vAliq")]
        public string vAliq { get; set; }

        [XmlElement("vISSQN")]
        public string vISSQN { get; set; }

        /// <summary>
        /// All twelve optional elements are strings, so the value's type cannot tell them apart;
        /// XmlChoiceIdentifier makes the serializer take each element name from ItemsElementName at
        /// the same index.
        /// </summary>
        [XmlElement("cMun", typeof(string))]
        [XmlElement("cPais", typeof(string))]
        [XmlElement("cServico", typeof(string))]
        [XmlElement("cSitTrib", typeof(string))]
        [XmlElement("indISS", typeof(string))]
        [XmlElement("indIncentivo", typeof(string))]
        [XmlElement("nProcesso", typeof(string))]
        [XmlElement("vDeducao", typeof(string))]
        [XmlElement("vDescCond", typeof(string))]
        [XmlElement("vDescIncond", typeof(string))]
        [XmlElement("vISSRet", typeof(string))]
        [XmlElement("vOutro", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items { get; set; }

        /// <summary>
        /// Must match Items index for index; entry i names the element read or written for
        /// Items[i].
        /// </summary>
        [XmlIgnore]
        public ItemsChoiceType1[] ItemsElementName { get; set; }
    }
}
