/*
 * Carries one line for an optional LnfNotaFiscalItemSaida, pointing at LcfImposto through the
 * required IdImposto and optionally at LcfImpostoRegra. Its scalar columns match those of
 * LnfNotaFiscalItemEntradaImposto one for one.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ITEM_SAIDA_IMPOSTO.
    /// </summary>
    public partial class LnfNotaFiscalItemSaidaImposto
    {
        public int IdNotaFiscalItemSaidaImposto { get; set; }
        public decimal? Aliquota { get; set; }
        public string CodSituacaoTributaria { get; set; }
        public short IdImposto { get; set; }
        public long? IdImpostoRegra { get; set; }
        public int IdBeltaro { get; set; }
        public long? IdNotaFiscalItemSaida { get; set; }
        /// <summary>
        /// Defaults to false on a new instance.
        /// </summary>
        public bool IndicaImpostoAgregado { get; set; }
        public decimal? ValorBaseImposto { get; set; }
        public decimal? ValorImposto { get; set; }

        public virtual LcfImposto LcfImposto { get; set; }
        public virtual LcfImpostoRegra IdImpostoRegraNavigation { get; set; }
        public virtual LnfNotaFiscalItemSaida IdNotaFiscalItemSaidaNavigation { get; set; }

        /// <summary>
        /// Its single reference is of type LnfNotaFiscalItemSaidaImpostoDevOrig, whose int key has
        /// the same name as this row's id.
        /// </summary>
        public virtual LnfNotaFiscalItemSaidaImpostoDevOrig LnfNotaFiscalItemSaidaImpostoDevOrig { get; set; }
    }
}
