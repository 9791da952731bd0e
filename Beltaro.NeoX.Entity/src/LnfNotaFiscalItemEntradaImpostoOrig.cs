/*
 * Stores a second set of values for one LnfNotaFiscalItemEntradaImposto, reached through
 * IdNotaFiscalItemEntradaImpostoNavigation.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ITEM_ENTRADA_IMPOSTO_ORIG.
    /// </summary>
    public partial class LnfNotaFiscalItemEntradaImpostoOrig
    {
        /// <summary>
        /// Has the same name and int type as the id of LnfNotaFiscalItemEntradaImposto, which the
        /// navigation below points at.
        /// </summary>
        public int IdNotaFiscalItemEntradaImposto { get; set; }
        public decimal? Aliquota { get; set; }
        public string CodModalidadeBase { get; set; }
        public string CodMotivoDesoneracaoOrig { get; set; }
        public string CodSituacaoTributaria { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// Both percentages are non-nullable here and read 0 until set, while the matching fields
        /// on LnfNotaFiscalItemSaidaImpostoDevOrig are nullable.
        /// </summary>
        public decimal PorcMargemAgregada { get; set; }
        public decimal PorcReducaoBase { get; set; }
        public decimal? ValorBaseImpostoOrig { get; set; }
        public decimal? ValorImpostoDesoneradoOrig { get; set; }
        public decimal? ValorImpostoOrig { get; set; }

        public virtual LnfNotaFiscalItemEntradaImposto IdNotaFiscalItemEntradaImpostoNavigation { get; set; }
    }
}
