/*
 * Tracks a remaining quantity and value tied to an inbound or an outbound note item, and both item
 * ids are optional. Related-item rows that refer to this balance sit in a collection that the
 * constructor starts empty, so they can be added without a null check.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_SALDO_RETORNAR.
    /// </summary>
    public partial class LnfNotaFiscalSaldoRetornar
    {
        public LnfNotaFiscalSaldoRetornar()
        {
            LnfNotaFiscalItemRelacionada = new HashSet<LnfNotaFiscalItemRelacionado>();
        }

        public int IdNotaFiscalSaldoRetornar { get; set; }
        public int IdBeltaro { get; set; }
        public long? IdNotaFiscalItemEntrada { get; set; }
        public long? IdNotaFiscalItemSaida { get; set; }
        /// <summary>
        /// The quantity, value and LxPropriedadeStk code are all nullable, so a balance row can
        /// exist before they are filled.
        /// </summary>
        public byte? LxPropriedadeStk { get; set; }
        public decimal? QtdeSaldo { get; set; }
        public decimal? ValorSaldo { get; set; }

        public virtual LnfNotaFiscalItemEntrada IdNotaFiscalItemEntradaNavigation { get; set; }
        public virtual LnfNotaFiscalItemSaida IdNotaFiscalItemSaidaNavigation { get; set; }

        public virtual ICollection<LnfNotaFiscalItemRelacionado> LnfNotaFiscalItemRelacionada { get; set; }
    }
}
