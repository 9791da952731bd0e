/*
 * Billing block: one fat summary and any number of dup installments, each dup becoming an array
 * entry.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeCobr
    {
        [XmlElement("fat")]
        public TNFeInfNFeCobrFat fat { get; set; }

        [XmlElement("dup")]
        public TNFeInfNFeCobrDup[] dup { get; set; }
    }
}
