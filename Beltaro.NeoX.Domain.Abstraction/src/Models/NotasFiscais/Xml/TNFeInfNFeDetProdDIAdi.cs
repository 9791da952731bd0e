/*
 * Maps one adi child of a DI element: four text values with nothing parsed or checked, so numeric
 * values arrive as strings.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetProdDIAdi
    {
        [XmlElement("nAdicao")]
        public string nAdicao { get; set; }

        [XmlElement("nSeqAdic")]
        public string nSeqAdic { get; set; }

        [XmlElement("cFabricante")]
        public string cFabricante { get; set; }

        [XmlElement("vDescDI")]
        public string vDescDI { get; set; }
    }
}
