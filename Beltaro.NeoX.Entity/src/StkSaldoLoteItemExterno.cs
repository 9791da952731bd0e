/*
 * One line of an external balance batch: the SKU, its external code, the sent and received
 * quantities, a difference flag and an approval status. It can tie to a local StkSaldoSku through
 * an optional id.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_SALDO_LOTE_ITEM_EXTERNO.
    /// </summary>
    public partial class StkSaldoLoteItemExterno
    {
        public int IdStkSaldoLoteItemExterno { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// The batch link is nullable, so a line may exist without a batch.
        /// </summary>
        public int? IdStkSaldoLoteExterno { get; set; }
        public DateTime? DataSaldo { get; set; }
        public int? IdStkSaldoSku { get; set; }
        public int IdSku { get; set; }
        public string CodSkuExterno { get; set; }
        public decimal? QtdeEnviada { get; set; }
        public decimal? QtdeRecebida { get; set; }
        /// <summary>
        /// A stored flag. Nothing in this class derives it from QtdeEnviada and QtdeRecebida, so
        /// code that writes the quantities has to set it too.
        /// </summary>
        public bool IndicaDiff { get; set; }
        public byte? LxStatusSaldoItemAprovacao { get; set; }

        public virtual StkSaldoLoteExterno IdStkSaldoLoteExternoNavigation { get; set; }
        public virtual StkSaldoSku IdStkSaldoSkuNavigation { get; set; }
    }
}
