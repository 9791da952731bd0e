/*
 * Maps the ICMSTot totals of an NF-e as nineteen text elements. No sum is computed or checked
 * here; each value is copied from the XML as written. Callers must parse them, matching the
 * decimal format in the document, before any arithmetic. Any missing total stays null rather than
 * zero.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTotalICMSTot
    {
        [XmlElement("vBC")]
        public string vBC { get; set; }

        [XmlElement("vICMS")]
        public string vICMS { get; set; }

        [XmlElement("vICMSDeson")]
        public string vICMSDeson { get; set; }

        [XmlElement("vFCP")]
        public string vFCP { get; set; }

        [XmlElement("vBCST")]
        public string vBCST { get; set; }

        [XmlElement("vST")]
        public string vST { get; set; }

        [XmlElement("vFCPST")]
        public string vFCPST { get; set; }

        [XmlElement("vFCPSTRet")]
        public string vFCPSTRet { get; set; }

        [XmlElement("vProd")]
        public string vProd { get; set; }

        [XmlElement("vFrete")]
        public string vFrete { get; set; }

        [XmlElement("vSeg")]
        public string vSeg { get; set; }

        [XmlElement("vDesc")]
        public string vDesc { get; set; }

        [XmlElement("vII")]
        public string vII { get; set; }

        [XmlElement("vIPI")]
        public string vIPI { get; set; }

        [XmlElement("vIPIDevol")]
        public string vIPIDevol { get; set; }

        [XmlElement("vPIS")]
        public string vPIS { get; set; }

        [XmlElement("vCOFINS")]
        public string vCOFINS { get; set; }

        [XmlElement("vOutro")]
        public string vOutro { get; set; }

        /// <summary>
        /// vNF is read on its own; nothing here ties it to the totals above.
        /// </summary>
        [XmlElement("vNF")]
        public string vNF { get; set; }
    }
}
