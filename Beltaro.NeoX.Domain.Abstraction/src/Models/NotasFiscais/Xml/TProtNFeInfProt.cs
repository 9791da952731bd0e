/*
 * Maps the infProt content of a protocol. Its eight child elements, cStat among them, stay text,
 * so status comparisons work on strings, not numbers.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TProtNFeInfProt
    {
        [XmlElement("tpAmb")]
        public string tpAmb { get; set; }

        [XmlElement("verAplic")]
        public string verAplic { get; set; }

        [XmlElement("chNFe")]
        public string chNFe { get; set; }

        [XmlElement("dhRecbto")]
        public string dhRecbto { get; set; }

        [XmlElement("nProt")]
        public string nProt { get; set; }

        [XmlElement("digVal")]
        public string digVal { get; set; }

        [XmlElement("cStat")]
        public string cStat { get; set; }

        [XmlElement("xMotivo")]
        public string xMotivo { get; set; }

        /// <summary>
        /// Read from an attribute on infProt rather than from a child element.
        /// </summary>
        [XmlAttribute("Id")]
        public string Id { get; set; }
    }
}
