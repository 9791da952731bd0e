/*
 * Shorter address that TNFeInfNFe uses for its retirada and entrega places. Unlike TEndereco, it
 * has no city code, CEP, country or phone, and every field is a string.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TLocal
    {
        [XmlElement("xLgr")]
        public string xLgr { get; set; }

        [XmlElement("nro")]
        public string nro { get; set; }

        [XmlElement("xCpl")]
        public string xCpl { get; set; }

        [XmlElement("xBairro")]
        public string xBairro { get; set; }

        [XmlElement("xMun")]
        public string xMun { get; set; }

        [XmlElement("UF")]
        public string UF { get; set; }
    }
}
