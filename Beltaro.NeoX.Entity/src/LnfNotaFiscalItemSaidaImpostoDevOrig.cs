/*
 * Stores a second set of values for one LnfNotaFiscalItemSaidaImposto, reached through
 * IdNotaFiscalItemSaidaImpostoNavigation, in parallel with LnfNotaFiscalItemEntradaImpostoOrig.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ITEM_SAIDA_IMPOSTO_DEV_ORIG.
    /// </summary>
    public partial class LnfNotaFiscalItemSaidaImpostoDevOrig
    {
        /// <summary>
        /// Has the same name and int type as the id of LnfNotaFiscalItemSaidaImposto, which the
        /// navigation below points at.
        /// </summary>
        public int IdNotaFiscalItemSaidaImposto { get; set; }
        public decimal? Aliquota { get; set; }
        public string CodModalidadeBase { get; set; }
        public string CodMotivoDesoneracaoDevOrig { get; set; }
        public string CodSituacaoTributaria { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// Nullable here, while LnfNotaFiscalItemEntradaImpostoOrig declares both percentages as
        /// required, so code shared between the two must handle null.
        /// </summary>
        public decimal? PorcMargemAgregada { get; set; }
        public decimal? PorcReducaoBase { get; set; }
        public decimal? ValorBaseImpostoDevOrig { get; set; }
        public decimal? ValorImpostoDesoneradoDevOrig { get; set; }
        public decimal? ValorImpostoDevOrig { get; set; }

        public virtual LnfNotaFiscalItemSaidaImposto IdNotaFiscalItemSaidaImpostoNavigation { get; set; }
    }
}
