/*
 * Maps the transporta party: a CNPJ-or-CPF string chosen through ItemElementName, then five more
 * text values that are not parsed.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTranspTransporta
    {
        /// <summary>
        /// A CNPJ and a CPF are both strings, so ItemElementName must be set along with Item; on
        /// reading it records which of the two elements was found.
        /// </summary>
        [XmlElement("CNPJ", typeof(string))]
        [XmlElement("CPF", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }

        [XmlElement("xNome")]
        public string xNome { get; set; }

        [XmlElement("IE")]
        public string IE { get; set; }

        [XmlElement("xEnder")]
        public string xEnder { get; set; }

        [XmlElement("xMun")]
        public string xMun { get; set; }

        [XmlElement("UF")]
        public string UF { get; set; }
    }
}
