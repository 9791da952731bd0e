/*
 * Invoice summary with nFat, vOrig, vDesc and vLiq as strings; this class does not check that
 * vOrig minus vDesc equals vLiq.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeCobrFat
    {
        [XmlElement("nFat")]
        public string nFat { get; set; }

        [XmlElement("vOrig")]
        public string vOrig { get; set; }

        [XmlElement("vDesc")]
        public string vDesc { get; set; }

        [XmlElement("vLiq")]
        public string vLiq { get; set; }
    }
}
