/*
 * Joins an ST balance to an inbound note item. The item id is required and the balance id
 * optional, and unlike most entities here the row has no IdBeltaro.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ST_SALDO_ENTRADA.
    /// </summary>
    public partial class LnfNotaFiscalStSaldoEntrada
    {
        public int IdLnfNotaFiscalStSaldoEntrada { get; set; }
        public long IdNotaFiscalItemEntrada { get; set; }
        public int? IdNotaFiscalStSaldo { get; set; }

        public virtual LnfNotaFiscalItemEntrada IdNotaFiscalItemEntradaNavigation { get; set; }
        public virtual LnfNotaFiscalStSaldo IdNotaFiscalStSaldoNavigation { get; set; }
    }
}
