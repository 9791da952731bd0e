/*
 * Holds one referenced document as one of five elements. Two of them are plain strings, so the
 * runtime type of Item cannot pick the element name, and ItemElementName must say which one it is.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeIdeNFref
    {
        [XmlElement("refNFe", typeof(string))]
        [XmlElement("refNF", typeof(TNFeInfNFeIdeNFrefRefNF))]
        [XmlElement("refNFP", typeof(TNFeInfNFeIdeNFrefRefNFP))]
        [XmlElement("refCTe", typeof(string))]
        [XmlElement("refECF", typeof(TNFeInfNFeIdeNFrefRefECF))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item { get; set; }

        [XmlIgnore]
        public ItemChoiceType1 ItemElementName { get; set; }
    }
}
