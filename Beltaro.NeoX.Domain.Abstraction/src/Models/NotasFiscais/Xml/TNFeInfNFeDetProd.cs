/*
 * Maps the product data of one NF-e item line. Every scalar element, including quantities and
 * money, is kept as raw text, so callers parse it. Absent elements stay null, and null ones are
 * omitted on output. Repeated DI and rastro elements become arrays, and indEscala is written only
 * when its Specified flag is set.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetProd
    {
        [XmlElement("cProd")]
        public string cProd { get; set; }

        [XmlElement("cEAN")]
        public string cEAN { get; set; }

        [XmlElement("xProd")]
        public string xProd { get; set; }

        [XmlElement("NCM")]
        public string NCM { get; set; }

        [XmlElement("CEST")]
        public string CEST { get; set; }

        [XmlElement("indEscala")]
        public string indEscala { get; set; }

        /// <summary>
        /// XmlSerializer writes indEscala only when this is true and sets it to true when the
        /// element is read, so setting indEscala alone does not emit it.
        /// </summary>
        [XmlIgnore]
        public bool indEscalaSpecified { get; set; }

        [XmlElement("CNPJFab")]
        public string CNPJFab { get; set; }

        [XmlElement("cBenef")]
        public string cBenef { get; set; }

        [XmlElement("CFOP")]
        public string CFOP { get; set; }

        [XmlElement("uCom")]
        public string uCom { get; set; }

        [XmlElement("qCom")]
        public string qCom { get; set; }

        [XmlElement("vProd")]
        public string vProd { get; set; }

        [XmlElement("vFrete")]
        public string vFrete { get; set; }

        [XmlElement("vSeg")]
        public string vSeg { get; set; }

        [XmlElement("vDesc")]
        public string vDesc { get; set; }

        [XmlElement("vOutro")]
        public string vOutro { get; set; }

        [XmlElement("indTot")]
        public string indTot { get; set; }

        /// <summary>
        /// DI elements sit directly under the product with no wrapper and fill this array in
        /// document order; with none present it stays null rather than empty.
        /// </summary>
        [XmlElement("DI")]
        public TNFeInfNFeDetProdDI[] DI { get; set; }

        [XmlElement("xPed")]
        public string xPed { get; set; }

        [XmlElement("nItemPed")]
        public string nItemPed { get; set; }

        /// <summary>
        /// Same unwrapped layout as DI: each rastro element adds one entry, and there is no array
        /// when none is present.
        /// </summary>
        [XmlElement("rastro")]
        public TNFeInfNFeDetProdRastro[] rastro { get; set; }
    }
}
