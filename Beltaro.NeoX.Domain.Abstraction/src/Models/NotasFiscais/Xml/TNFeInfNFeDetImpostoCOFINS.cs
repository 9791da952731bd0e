/*
 * COFINS group of one item. Item holds one of four cases, Aliq, NT, Outr or Qtde, and the element
 * name chooses the class. Readers type-test Item to know which fields exist.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoCOFINS
    {
        [XmlElement("COFINSAliq", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSAliq))]
        [XmlElement("COFINSNT", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSNT))]
        [XmlElement("COFINSOutr", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSOutr))]
        [XmlElement("COFINSQtde", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSQtde))]
        public object Item { get; set; }
    }
}
