/*
 * ICMS60 case with two groups: fields with a Ret suffix, including pST and vICMSSubstituto, and
 * fields with an Efet suffix. It has exactly the same fields as ICMSSN500, except that this case
 * has CST where that one has CSOSN.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS60
    {
        [XmlElement("orig")]
        public string orig { get; set; }

        [XmlElement("CST")]
        public string CST { get; set; }

        /// <summary>
        /// The Ret group runs from here through vFCPSTRet, and the Efet group follows it. Both
        /// groups are plain strings, so a note may carry either group, both or neither without
        /// error here. Callers must null-check before parsing.
        /// </summary>
        [XmlElement("vBCSTRet")]
        public string vBCSTRet { get; set; }

        [XmlElement("pST")]
        public string pST { get; set; }

        [XmlElement("vICMSSubstituto")]
        public string vICMSSubstituto { get; set; }

        [XmlElement("vICMSSTRet")]
        public string vICMSSTRet { get; set; }

        [XmlElement("vBCFCPSTRet")]
        public string vBCFCPSTRet { get; set; }

        [XmlElement("pFCPSTRet")]
        public string pFCPSTRet { get; set; }

        [XmlElement("vFCPSTRet")]
        public string vFCPSTRet { get; set; }

        [XmlElement("pRedBCEfet")]
        public string pRedBCEfet { get; set; }

        [XmlElement("vBCEfet")]
        public string vBCEfet { get; set; }

        [XmlElement("pICMSEfet")]
        public string pICMSEfet { get; set; }

        [XmlElement("vICMSEfet")]
        public string vICMSEfet { get; set; }
    }
}
