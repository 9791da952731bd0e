using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    /// <summary>
    /// NF-e processada (nfeProc): the note with its authorization protocol.
    /// </summary>
    [XmlRoot("nfeProc", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNfeProc
    {
        [XmlElement("NFe")]
        public TNFe NFe { get; set; }

        [XmlElement("protNFe")]
        public TProtNFe ProtNFe { get; set; }

        [XmlAttribute("versao")]
        public string versao { get; set; }
    }
}
