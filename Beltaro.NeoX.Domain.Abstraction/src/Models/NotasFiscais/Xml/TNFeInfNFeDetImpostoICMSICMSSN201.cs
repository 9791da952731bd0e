/*
 * ICMSSN201 case: the ICMSSN101 credit pair plus the whole substitution group with its FCP trio.
 * It has no own-tax base or rate.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMSSN201
    {
        [XmlElement("orig")]
        public string orig { get; set; }

        [XmlElement("CSOSN")]
        public string CSOSN { get; set; }

        /// <summary>
        /// The substitution group has the same names and order as in ICMS30, so mapping by property
        /// name can treat the two alike, apart from CSOSN versus CST.
        /// </summary>
        [XmlElement("modBCST")]
        public string modBCST { get; set; }

        [XmlElement("pMVAST")]
        public string pMVAST { get; set; }

        [XmlElement("pRedBCST")]
        public string pRedBCST { get; set; }

        [XmlElement("vBCST")]
        public string vBCST { get; set; }

        [XmlElement("pICMSST")]
        public string pICMSST { get; set; }

        [XmlElement("vICMSST")]
        public string vICMSST { get; set; }

        [XmlElement("vBCFCPST")]
        public string vBCFCPST { get; set; }

        [XmlElement("pFCPST")]
        public string pFCPST { get; set; }

        [XmlElement("vFCPST")]
        public string vFCPST { get; set; }

        /// <summary>
        /// The credit rate and value come last, after the substitution fields, as in ICMSSN900.
        /// </summary>
        [XmlElement("pCredSN")]
        public string pCredSN { get; set; }

        [XmlElement("vCredICMSSN")]
        public string vCredICMSSN { get; set; }
    }
}
