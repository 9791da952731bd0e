/*
 * Maps an NF-e tax group of four child elements, all kept as raw text. XmlSerializer leaves any
 * missing one null and omits null ones when writing, so callers parse the numbers themselves.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoII
    {
        [XmlElement("vBC")]
        public string vBC { get; set; }

        [XmlElement("vDespAdu")]
        public string vDespAdu { get; set; }

        [XmlElement("vII")]
        public string vII { get; set; }

        [XmlElement("vIOF")]
        public string vIOF { get; set; }
    }
}
