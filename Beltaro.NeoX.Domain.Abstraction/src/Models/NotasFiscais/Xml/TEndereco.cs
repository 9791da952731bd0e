/*
 * Holds an address as read from or written to an NF-e element, such as the recipient's enderDest.
 * Every field is a plain string in the portalfiscal namespace. Codes like cMun, CEP and cPais
 * therefore keep their exact text and are neither parsed nor checked here. A missing element
 * leaves its property null.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TEndereco
    {
        [XmlElement("xLgr")]
        public string xLgr { get; set; }

        [XmlElement("nro")]
        public string nro { get; set; }

        [XmlElement("xCpl")]
        public string xCpl { get; set; }

        [XmlElement("xBairro")]
        public string xBairro { get; set; }

        [XmlElement("cMun")]
        public string cMun { get; set; }

        [XmlElement("xMun")]
        public string xMun { get; set; }

        [XmlElement("UF")]
        public string UF { get; set; }

        [XmlElement("CEP")]
        public string CEP { get; set; }

        [XmlElement("cPais")]
        public string cPais { get; set; }

        [XmlElement("xPais")]
        public string xPais { get; set; }

        [XmlElement("fone")]
        public string fone { get; set; }
    }
}
