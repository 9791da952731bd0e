/*
 * Join row that links a fiscal rule to an LjvCadRegraFiscal entry; IdCadRegraFiscal is required
 * while IdRegraFiscal can be null.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_REGRA_FISCAL_IMPOSTO.
    /// </summary>
    public partial class LjvRegraFiscalImposto
    {
        public int IdRegraFiscalImposto { get; set; }
        public int IdCadRegraFiscal { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdRegraFiscal { get; set; }

        public virtual LjvCadRegraFiscal IdCadRegraFiscalNavigation { get; set; }
        public virtual LjvRegraFiscal IdRegraFiscalNavigation { get; set; }
    }
}
