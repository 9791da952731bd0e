/*
 * Maps the card child of a detPag entry: four text values, including a CNPJ, none of them parsed
 * or checked for format.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFePagDetPagCard
    {
        [XmlElement("tpIntegra")]
        public string tpIntegra { get; set; }

        [XmlElement("CNPJ")]
        public string CNPJ { get; set; }

        [XmlElement("tBand")]
        public string tBand { get; set; }

        [XmlElement("cAut")]
        public string cAut { get; set; }
    }
}
