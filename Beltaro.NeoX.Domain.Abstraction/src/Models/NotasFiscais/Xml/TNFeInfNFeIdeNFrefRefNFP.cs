/*
 * Maps a refNFP reference inside NFref. Its CNPJ-or-CPF value is one string in Item, told apart by
 * ItemElementName, while the other values stay plain text.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeIdeNFrefRefNFP
    {
        [XmlElement("cUF")]
        public string cUF { get; set; }

        [XmlElement("AAMM")]
        public string AAMM { get; set; }

        /// <summary>
        /// Both choices are strings, so ItemElementName must be set whenever Item is set, or the
        /// element name written may not match the value.
        /// </summary>
        [XmlElement("CNPJ", typeof(string))]
        [XmlElement("CPF", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }

        [XmlElement("IE")]
        public string IE { get; set; }

        [XmlElement("mod")]
        public string mod { get; set; }

        [XmlElement("serie")]
        public string serie { get; set; }

        [XmlElement("nNF")]
        public string nNF { get; set; }
    }
}
