using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    /// <summary>
    /// NF-e as the handlers receive and keep it: the processed note (nfeProc) with its single NFe
    /// and the authorization protocol.
    /// </summary>
    [XmlRoot("nfeProc", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TEnviNFe
    {
        [XmlElement("NFe")]
        public TNFe NFe { get; set; }

        [XmlElement("protNFe")]
        public TProtNFe ProtNFe { get; set; }

        [XmlAttribute("versao")]
        public string versao { get; set; }
    }
}
