using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    /// <summary>
    /// Protocolo de resultado do processamento da NF-e (protNFe).
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TProtNFe
    {
        [XmlElement("infProt")]
        public TProtNFeInfProt infProt { get; set; }

        [XmlAttribute("versao")]
        public string versao { get; set; }
    }
}
