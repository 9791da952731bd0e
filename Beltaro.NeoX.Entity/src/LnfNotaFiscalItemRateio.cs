/*
 * Holds PercentualRateioItem and ValorRateioItem for an item row, which may be an
 * LnfNotaFiscalItemEntrada, an LnfNotaFiscalItemSaida or both, through nullable keys. It also
 * carries a required IdFilialPfj whose reference is TbcFilial.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ITEM_RATEIO.
    /// </summary>
    public partial class LnfNotaFiscalItemRateio
    {
        public int IdNotaFiscalItemRateio { get; set; }
        public DateTime? DataCompetencia { get; set; }
        public int? IdCentroResultado { get; set; }
        public int? IdContaFinanceira { get; set; }
        public int IdFilialPfj { get; set; }
        public int IdBeltaro { get; set; }
        public long? IdNotaFiscalItemEntrada { get; set; }
        public long? IdNotaFiscalItemSaida { get; set; }
        /// <summary>
        /// Both are required decimals set independently; this class computes no relation between
        /// the percentage and the value.
        /// </summary>
        public decimal PercentualRateioItem { get; set; }
        public decimal ValorRateioItem { get; set; }

        public virtual TbcFilial IdFilialPfjNavigation { get; set; }
        public virtual LnfNotaFiscalItemEntrada IdNotaFiscalItemEntradaNavigation { get; set; }
        public virtual LnfNotaFiscalItemSaida IdNotaFiscalItemSaidaNavigation { get; set; }
    }
}
