/*
 * Maps one DI element under a product line. Every value, dates included, stays unparsed text, so a
 * date arrives exactly as the XML carries it, and absent values stay null.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetProdDI
    {
        [XmlElement("nDI")]
        public string nDI { get; set; }

        [XmlElement("dDI")]
        public string dDI { get; set; }

        [XmlElement("xLocDesemb")]
        public string xLocDesemb { get; set; }

        [XmlElement("UFDesemb")]
        public string UFDesemb { get; set; }

        [XmlElement("dDesemb")]
        public string dDesemb { get; set; }

        [XmlElement("tpViaTransp")]
        public string tpViaTransp { get; set; }

        [XmlElement("vAFRMM")]
        public string vAFRMM { get; set; }

        [XmlElement("tpIntermedio")]
        public string tpIntermedio { get; set; }

        [XmlElement("UFTerceiro")]
        public string UFTerceiro { get; set; }

        /// <summary>
        /// Repeated adi children appear directly under DI without a wrapper and fill this array in
        /// document order; with none the array stays null.
        /// </summary>
        [XmlElement("adi")]
        public TNFeInfNFeDetProdDIAdi[] adi { get; set; }
    }
}
