/*
 * Maps payment data: repeated detPag elements become an unwrapped array, and vTroco stays unparsed
 * text.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFePag
    {
        [XmlElement("detPag")]
        public TNFeInfNFePagDetPag[] detPag { get; set; }

        [XmlElement("vTroco")]
        public string vTroco { get; set; }
    }
}
