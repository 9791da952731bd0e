/*
 * Tags the XML element each choice-array value came from; excluded from generated schemas.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    public enum ItemsChoiceType2
    {
        pPIS,

        qBCProd,

        vAliqProd,

        vBC,
    }
}
