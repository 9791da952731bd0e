/*
 * IPI block of one item, holding one element: either IPINT or IPITrib.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TIpi
    {
        /// <summary>
        /// The element name picks the runtime type, so callers must type-test Item.
        /// </summary>
        [XmlElement("IPINT", typeof(TIpiIPINT))]
        [XmlElement("IPITrib", typeof(TIpiIPITrib))]
        public object Item { get; set; }
    }
}
