/*
 * Carries one line for an optional LnfNotaFiscalItemEntrada, pointing at LcfImposto through the
 * required IdImposto and optionally at LcfImpostoRegra. A single
 * LnfNotaFiscalItemEntradaImpostoOrig reference has a key with the same name and type as this
 * row's id.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ITEM_ENTRADA_IMPOSTO.
    /// </summary>
    public partial class LnfNotaFiscalItemEntradaImposto
    {
        public int IdNotaFiscalItemEntradaImposto { get; set; }
        public decimal? Aliquota { get; set; }
        public string CodSituacaoTributaria { get; set; }
        public short IdImposto { get; set; }
        public long? IdImpostoRegra { get; set; }
        public int IdBeltaro { get; set; }
        public long? IdNotaFiscalItemEntrada { get; set; }
        /// <summary>
        /// Defaults to false on a new instance.
        /// </summary>
        public bool IndicaImpostoAgregado { get; set; }
        public decimal? ValorBaseImposto { get; set; }
        public decimal? ValorImposto { get; set; }

        public virtual LcfImposto LcfImposto { get; set; }
        public virtual LcfImpostoRegra IdImpostoRegraNavigation { get; set; }
        public virtual LnfNotaFiscalItemEntrada IdNotaFiscalItemEntradaNavigation { get; set; }

        /// <summary>
        /// A single reference rather than a collection, so at most one such row can be reached from
        /// here.
        /// </summary>
        public virtual LnfNotaFiscalItemEntradaImpostoOrig LnfNotaFiscalItemEntradaImpostoOrig { get; set; }
    }
}
