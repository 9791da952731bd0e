/*
 * Holds one authorised party entry with CnpjCpf, name and attribution, and owns the
 * LnfNotaFiscalAutXmlFilial rows that link it to branches; the constructor starts that set empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_AUT_XML.
    /// </summary>
    public partial class LnfNotaFiscalAutXml
    {
        public LnfNotaFiscalAutXml()
        {
            LnfNotaFiscalAutXmlFilials = new HashSet<LnfNotaFiscalAutXmlFilial>();
        }

        public int IdLnfNotaFiscalAutXml { get; set; }
        public string Atribuicao { get; set; }
        public string CnpjCpf { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// Inativo is a plain bool, so a new instance counts as active (false) until set.
        /// </summary>
        public bool Inativo { get; set; }
        public byte? LxPfjFisicaJuridica { get; set; }
        public string NomeAut { get; set; }

        public virtual ICollection<LnfNotaFiscalAutXmlFilial> LnfNotaFiscalAutXmlFilials { get; set; }
    }
}
