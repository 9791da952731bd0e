/*
 * Taxes of one item.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImposto
    {
        /// <summary>
        /// Mixed groups in one array: each ICMS, II, IPI or ISSQN element becomes one entry of the
        /// matching type, in document order. Callers find a group by type-testing the entries.
        /// </summary>
        [XmlElement("ICMS", typeof(TNFeInfNFeDetImpostoICMS))]
        [XmlElement("II", typeof(TNFeInfNFeDetImpostoII))]
        [XmlElement("IPI", typeof(TIpi))]
        [XmlElement("ISSQN", typeof(TNFeInfNFeDetImpostoISSQN))]
        public object[] Items { get; set; }

        /// <summary>
        /// PIS and COFINS sit outside that array, one group each.
        /// </summary>
        [XmlElement("PIS")]
        public TNFeInfNFeDetImpostoPIS PIS { get; set; }

        [XmlElement("COFINS")]
        public TNFeInfNFeDetImpostoCOFINS COFINS { get; set; }
    }
}
