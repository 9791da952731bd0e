/*
 * Maps one detPag entry. Its four values stay raw text, and the optional card child stays null
 * when that element is missing.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFePagDetPag
    {
        [XmlElement("indPag")]
        public string indPag { get; set; }

        [XmlElement("tPag")]
        public string tPag { get; set; }

        [XmlElement("xPag")]
        public string xPag { get; set; }

        [XmlElement("vPag")]
        public string vPag { get; set; }

        [XmlElement("card")]
        public TNFeInfNFePagDetPagCard card { get; set; }
    }
}
