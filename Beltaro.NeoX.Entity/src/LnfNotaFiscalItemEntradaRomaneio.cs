/*
 * Ties an LnfNotaFiscalItemEntrada to an LnfNotaFiscalEntradaRomaneio, with a required quantity
 * and optional external ids. Both links are nullable, so a row may reference either side alone.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ITEM_ENTRADA_ROMANEIO.
    /// </summary>
    public partial class LnfNotaFiscalItemEntradaRomaneio
    {
        public int IdNotaFiscalItemEntradaRomaneio { get; set; }
        public int? ExIdLgePedidoItem { get; set; }
        public int? ExIdBeltaroPedidoItem { get; set; }
        public int? ExIdSku { get; set; }
        public long? ExIdStkRomaneioItem { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdNotaFiscalEntradaRomaneio { get; set; }
        public long? IdNotaFiscalItemEntrada { get; set; }
        /// <summary>
        /// A required decimal that reads 0 until set, while ValorImpostoCusto below may be null.
        /// </summary>
        public decimal QtdeItem { get; set; }
        public decimal? ValorImpostoCusto { get; set; }

        public virtual LnfNotaFiscalEntradaRomaneio IdNotaFiscalEntradaRomaneioNavigation { get; set; }
        public virtual LnfNotaFiscalItemEntrada IdNotaFiscalItemEntradaNavigation { get; set; }
    }
}
