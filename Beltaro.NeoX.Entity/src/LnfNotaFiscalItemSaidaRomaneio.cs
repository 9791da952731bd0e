/*
 * Ties an LnfNotaFiscalItemSaida to an LnfNotaFiscalSaidaRomaneio through two nullable keys, with
 * a required quantity and optional external ids. Its references are named after their types.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ITEM_SAIDA_ROMANEIO.
    /// </summary>
    public partial class LnfNotaFiscalItemSaidaRomaneio
    {
        public int IdNotaFiscalItemSaidaRomaneio { get; set; }
        public int? ExIdSku { get; set; }
        public long? ExIdStkRomaneioItem { get; set; }
        public int IdBeltaro { get; set; }
        public long? IdNotaFiscalItemSaida { get; set; }
        public int? IdNotaFiscalSaidaRomaneio { get; set; }
        /// <summary>
        /// A required decimal that reads 0 until set.
        /// </summary>
        public decimal QtdeItem { get; set; }

        public virtual LnfNotaFiscalItemSaida LnfNotaFiscalItemSaida { get; set; }
        public virtual LnfNotaFiscalSaidaRomaneio LnfNotaFiscalSaidaRomaneio { get; set; }
    }
}
