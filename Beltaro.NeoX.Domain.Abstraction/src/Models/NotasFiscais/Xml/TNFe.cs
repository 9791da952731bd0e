/*
 * Wraps one infNFe element; all of the note's content sits a level down, in TNFeInfNFe.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    /// <summary>
    /// Nota Fiscal eletrônica (NFe).
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFe
    {
        [XmlElement("infNFe")]
        public TNFeInfNFe infNFe { get; set; }
    }
}
