/*
 * ICMS70 case with 21 string properties: every ICMS10 field, plus pRedBC for the own-tax base and
 * the desoneration pair vICMSDeson and motDesICMS. No value is computed or checked here, so
 * callers parse and compare the values themselves.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS70
    {
        [XmlElement("orig")]
        public string orig { get; set; }

        [XmlElement("CST")]
        public string CST { get; set; }

        /// <summary>
        /// Own-tax group: mode, reduction, base, rate and value. pRedBC pairs with vBC, and
        /// pRedBCST pairs with vBCST, by matching suffix, so keep them apart when mapping.
        /// </summary>
        [XmlElement("modBC")]
        public string modBC { get; set; }

        [XmlElement("pRedBC")]
        public string pRedBC { get; set; }

        [XmlElement("vBC")]
        public string vBC { get; set; }

        [XmlElement("pICMS")]
        public string pICMS { get; set; }

        [XmlElement("vICMS")]
        public string vICMS { get; set; }

        [XmlElement("vBCFCP")]
        public string vBCFCP { get; set; }

        [XmlElement("pFCP")]
        public string pFCP { get; set; }

        [XmlElement("vFCP")]
        public string vFCP { get; set; }

        /// <summary>
        /// Substitution group with its own FCP trio. Nothing here ties these values to the own-tax
        /// group above.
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
        /// The desoneration value and its reason code close the case, as in ICMS20, ICMS30 and
        /// ICMS90.
        /// </summary>
        [XmlElement("vICMSDeson")]
        public string vICMSDeson { get; set; }

        [XmlElement("motDesICMS")]
        public string motDesICMS { get; set; }
    }
}
