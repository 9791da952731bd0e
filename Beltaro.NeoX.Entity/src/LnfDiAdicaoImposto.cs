/*
 * Records one tax line of an LnfDiAdicao, naming the LcfImposto by IdImposto and holding
 * AliquotaImposto, PorcentagemReducao, ValorBaseImposto and ValorImposto as nullable decimals.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_DI_ADICAO_IMPOSTO.
    /// </summary>
    public partial class LnfDiAdicaoImposto
    {
        public int IdDiAdicaoImposto { get; set; }
        public decimal? AliquotaImposto { get; set; }
        public int IdDiAdicao { get; set; }
        public short IdImposto { get; set; }
        public int IdBeltaro { get; set; }
        public decimal? PorcentagemReducao { get; set; }
        public decimal? ValorBaseImposto { get; set; }
        /// <summary>
        /// ValorImposto is stored rather than computed from the base and rate, so changing
        /// ValorBaseImposto leaves it untouched.
        /// </summary>
        public decimal? ValorImposto { get; set; }

        public virtual LnfDiAdicao IdDiAdicaoNavigation { get; set; }
        public virtual LcfImposto IdImpostoNavigation { get; set; }
    }
}
