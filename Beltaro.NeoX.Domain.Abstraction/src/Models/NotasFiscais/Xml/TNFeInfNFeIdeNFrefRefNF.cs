/*
 * Maps a refNF reference held in TNFeInfNFeIdeNFref.Item: six text values kept as written in the
 * XML, without parsing or length checks.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeIdeNFrefRefNF
    {
        [XmlElement("cUF")]
        public string cUF { get; set; }

        [XmlElement("AAMM")]
        public string AAMM { get; set; }

        [XmlElement("CNPJ")]
        public string CNPJ { get; set; }

        [XmlElement("mod")]
        public string mod { get; set; }

        [XmlElement("serie")]
        public string serie { get; set; }

        [XmlElement("nNF")]
        public string nNF { get; set; }
    }
}
