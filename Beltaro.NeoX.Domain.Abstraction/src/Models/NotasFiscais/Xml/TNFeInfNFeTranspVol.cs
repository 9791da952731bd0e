/*
 * Maps one vol element of the transport group. All six values, numeric ones included, stay
 * unparsed text, and absent ones stay null; each vol read adds one entry to TNFeInfNFeTransp.vol.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTranspVol
    {
        [XmlElement("qVol")]
        public string qVol { get; set; }

        [XmlElement("esp")]
        public string esp { get; set; }

        [XmlElement("marca")]
        public string marca { get; set; }

        [XmlElement("nVol")]
        public string nVol { get; set; }

        [XmlElement("pesoL")]
        public string pesoL { get; set; }

        [XmlElement("pesoB")]
        public string pesoB { get; set; }
    }
}
