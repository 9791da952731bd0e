using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    /// <summary>
    /// Lote de NF-e enviado (enviNFe): the handlers read a single NFe from it.
    /// </summary>
    [XmlRoot("enviNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TEnviNFe
    {
        [XmlElement("idLote")]
        public string idLote { get; set; }

        [XmlElement("indSinc")]
        public string indSinc { get; set; }

        [XmlElement("NFe")]
        public TNFe NFe { get; set; }

        [XmlAttribute("versao")]
        public string versao { get; set; }
    }
}
