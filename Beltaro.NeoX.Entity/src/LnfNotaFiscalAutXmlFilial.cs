/*
 * Join row between one LnfNotaFiscalAutXml and one TbcFilial, each referenced by a required int
 * key and a virtual navigation that this class does not keep in sync with the key.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_AUT_XML_FILIAL.
    /// </summary>
    public partial class LnfNotaFiscalAutXmlFilial
    {
        public int IdLnfNotaFiscalAutXmlFilial { get; set; }
        public int IdFilialPfj { get; set; }
        public int IdBeltaro { get; set; }
        public int IdLnfNotaFiscalAutXml { get; set; }

        public virtual TbcFilial IdFilialPfjNavigation { get; set; }
        public virtual LnfNotaFiscalAutXml IdLnfNotaFiscalAutXmlNavigation { get; set; }
    }
}
