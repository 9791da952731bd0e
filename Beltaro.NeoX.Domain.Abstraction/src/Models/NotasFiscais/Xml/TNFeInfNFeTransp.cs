/*
 * Maps transport data: a modFrete text value, an optional transporta child, and repeated vol
 * elements collected into an array that stays null when none exist.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTransp
    {
        [XmlElement("modFrete")]
        public string modFrete { get; set; }

        [XmlElement("transporta")]
        public TNFeInfNFeTranspTransporta transporta { get; set; }

        [XmlElement("vol")]
        public TNFeInfNFeTranspVol[] vol { get; set; }
    }
}
