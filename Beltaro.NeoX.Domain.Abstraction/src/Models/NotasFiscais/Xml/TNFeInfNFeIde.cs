/*
 * Maps the ide group of an NF-e. Repeated NFref references become an array, and the remaining
 * values, dates and codes included, stay as raw text.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeIde
    {
        [XmlElement("NFref")]
        public TNFeInfNFeIdeNFref[] NFref { get; set; }

        [XmlElement("natOp")]
        public string natOp { get; set; }

        [XmlElement("mod")]
        public string mod { get; set; }

        [XmlElement("serie")]
        public string serie { get; set; }

        [XmlElement("nNF")]
        public string nNF { get; set; }

        [XmlElement("dhEmi")]
        public string dhEmi { get; set; }

        [XmlElement("dhSaiEnt")]
        public string dhSaiEnt { get; set; }

        [XmlElement("finNFe")]
        public string finNFe { get; set; }

        [XmlElement("indFinal")]
        public string indFinal { get; set; }

        [XmlElement("indPres")]
        public string indPres { get; set; }

        /// <summary>
        /// indFinal and indPres are written only when their Specified flags are true, and reading
        /// sets each flag when its element is present; a value set without its flag is dropped on
        /// output.
        /// </summary>
        [XmlIgnore]
        public bool indFinalSpecified { get; set; }

        [XmlIgnore]
        public bool indPresSpecified { get; set; }
    }
}
