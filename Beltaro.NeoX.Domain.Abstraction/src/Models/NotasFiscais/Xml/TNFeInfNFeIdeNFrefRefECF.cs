/*
 * Maps a refECF reference that TNFeInfNFeIdeNFref.Item can hold; its three text values are not
 * parsed.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeIdeNFrefRefECF
    {
        [XmlElement("mod")]
        public string mod { get; set; }

        [XmlElement("nECF")]
        public string nECF { get; set; }

        [XmlElement("nCOO")]
        public string nCOO { get; set; }
    }
}
