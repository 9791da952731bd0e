/*
 * Recipient of the note: one identifier, a name and an address.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDest
    {
        /// <summary>
        /// Holds one of CNPJ, CPF or idEstrangeiro. ItemElementName records which one, and on
        /// output it decides the element name, so set both properties together.
        /// </summary>
        [XmlElement("CNPJ", typeof(string))]
        [XmlElement("CPF", typeof(string))]
        [XmlElement("idEstrangeiro", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        [XmlIgnore]
        public ItemChoiceType3 ItemElementName { get; set; }

        [XmlElement("xNome")]
        public string xNome { get; set; }

        [XmlElement("enderDest")]
        public TEndereco enderDest { get; set; }
    }
}
