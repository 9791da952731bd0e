/*
 * Maps one rastro element of a product line; its five values stay unparsed text, and each rastro
 * read adds one entry to TNFeInfNFeDetProd.rastro.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetProdRastro
    {
        [XmlElement("nLote")]
        public string nLote { get; set; }

        [XmlElement("qLote")]
        public string qLote { get; set; }

        [XmlElement("dFab")]
        public string dFab { get; set; }

        [XmlElement("dVal")]
        public string dVal { get; set; }

        [XmlElement("cAgreg")]
        public string cAgreg { get; set; }
    }
}
