/*
 * One item of the note: product, taxes, free text, returned-tax data and the nItem attribute.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDet
    {
        [XmlElement("prod")]
        public TNFeInfNFeDetProd prod { get; set; }

        [XmlElement("imposto")]
        public TNFeInfNFeDetImposto imposto { get; set; }

        [XmlElement("infAdProd")]
        public string infAdProd { get; set; }

        [XmlElement("impostoDevol")]
        public TNFeInfNFeDetImpostoDevol impostoDevol { get; set; }

        /// <summary>
        /// nItem is kept as text, and nothing here checks it for order or uniqueness.
        /// </summary>
        [XmlAttribute("nItem")]
        public string nItem { get; set; }
    }
}
