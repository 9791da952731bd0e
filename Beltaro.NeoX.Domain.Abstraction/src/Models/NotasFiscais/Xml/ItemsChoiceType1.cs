namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum ItemsChoiceType1
    {

        /// <remarks/>
        cMun,

        /// <remarks/>
        cPais,

        /// <remarks/>
        cServico,

        /// <remarks/>
        cSitTrib,

        /// <remarks/>
        indISS,

        /// <remarks/>
        indIncentivo,

        /// <remarks/>
        nProcesso,

        /// <remarks/>
        vDeducao,

        /// <remarks/>
        vDescCond,

        /// <remarks/>
        vDescIncond,

        /// <remarks/>
        vISSRet,

        /// <remarks/>
        vOutro,
    }
}
