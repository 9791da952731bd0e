/*
 * Carries the body of a note: the ide, emit and dest parts, the retirada and entrega places,
 * items, totals, transport, billing, payments and additional info, with versao and Id as
 * attributes. XmlSerializer leaves any missing element null. Readers should therefore check blocks
 * such as retirada, entrega or cobr before use.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    /// <summary>
    /// Informações da NF-e (infNFe).
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFe
    {
        [XmlElement("ide")]
        public TNFeInfNFeIde ide { get; set; }

        [XmlElement("emit")]
        public TNFeInfNFeEmit emit { get; set; }

        [XmlElement("dest")]
        public TNFeInfNFeDest dest { get; set; }

        [XmlElement("retirada")]
        public TLocal retirada { get; set; }

        [XmlElement("entrega")]
        public TLocal entrega { get; set; }

        /// <summary>
        /// Holds every det element in document order, one entry per item.
        /// </summary>
        [XmlElement("det")]
        public TNFeInfNFeDet[] det { get; set; }

        [XmlElement("total")]
        public TNFeInfNFeTotal total { get; set; }

        [XmlElement("transp")]
        public TNFeInfNFeTransp transp { get; set; }

        [XmlElement("cobr")]
        public TNFeInfNFeCobr cobr { get; set; }

        [XmlElement("pag")]
        public TNFeInfNFePag[] pag { get; set; }

        [XmlElement("infAdic")]
        public TNFeInfNFeInfAdic infAdic { get; set; }

        [XmlAttribute("versao")]
        public string versao { get; set; }

        [XmlAttribute("Id")]
        public string Id { get; set; }
    }
}
