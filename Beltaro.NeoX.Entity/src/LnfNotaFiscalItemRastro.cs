/*
 * Describes one row attached to an LnfNotaFiscalItemEntrada, an LnfNotaFiscalItemSaida or both,
 * through two nullable keys. Nothing here makes the two keys exclusive.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ITEM_RASTRO.
    /// </summary>
    public partial class LnfNotaFiscalItemRastro
    {
        public int IdLnfNotaFiscalItemRastro { get; set; }
        public string CodAgregacao { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DataFabricacao { get; set; }
        public DateTime DataValidade { get; set; }
        public int IdBeltaro { get; set; }
        public long? IdNotaFiscalItemEntrada { get; set; }
        public long? IdNotaFiscalItemSaida { get; set; }
        public string NumeroLote { get; set; }
        /// <summary>
        /// Nullable, unlike the quantity columns on the item types.
        /// </summary>
        public decimal? QtdeLote { get; set; }

        public virtual LnfNotaFiscalItemEntrada IdNotaFiscalItemEntradaNavigation { get; set; }
        public virtual LnfNotaFiscalItemSaida IdNotaFiscalItemSaidaNavigation { get; set; }
    }
}
