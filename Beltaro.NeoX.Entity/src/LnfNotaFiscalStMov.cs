/*
 * Holds one movement of an ICMS ST / FCP ST balance for an outbound note item, with the moved
 * quantity, the ST and FCP ST rates, bases and values, and an IndicaEstorno flag. The item id is
 * required. The balance id is nullable, so a movement can be recorded without a linked balance.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ST_MOV.
    /// </summary>
    public partial class LnfNotaFiscalStMov
    {
        public int IdNotaFiscalStMov { get; set; }
        public decimal? AliquotaFcpSt { get; set; }
        public decimal? AliquotaSt { get; set; }
        public int? ExIdAtendimento { get; set; }
        public int? ExIdAtendimentoItem { get; set; }
        public int IdBeltaro { get; set; }
        public long IdNotaFiscalItemSaida { get; set; }
        public int? IdNotaFiscalStSaldo { get; set; }
        /// <summary>
        /// Required boolean that starts false on a new instance.
        /// </summary>
        public bool IndicaEstorno { get; set; }
        public decimal? QtdeItemMov { get; set; }
        public decimal? ValorBcFcpSt { get; set; }
        public decimal? ValorBcIcmsSt { get; set; }
        public decimal? ValorFcpSt { get; set; }
        public decimal? ValorIcmsSt { get; set; }

        public virtual LnfNotaFiscalItemSaida IdNotaFiscalItemSaidaNavigation { get; set; }
        public virtual LnfNotaFiscalStSaldo IdNotaFiscalStSaldoNavigation { get; set; }
    }
}
