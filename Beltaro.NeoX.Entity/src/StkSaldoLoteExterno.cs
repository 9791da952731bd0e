/*
 * Heads a batch of externally reported SKU balances for one store and deposit. It holds creation,
 * return and period timestamps, a partial flag, a status and notes. The StkSaldoLoteItemExterno
 * collection holds the batch lines.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_SALDO_LOTE_EXTERNO.
    /// </summary>
    public partial class StkSaldoLoteExterno
    {
        /// <summary>
        /// The collection starts empty, so lines can be added before the batch is saved.
        /// </summary>
        public StkSaldoLoteExterno()
        {
            StkSaldoLoteItemExterno = new HashSet<StkSaldoLoteItemExterno>();
        }

        public int IdStkSaldoLoteExterno { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// IdLoja has no reference property here, while IdStkDeposito pairs with
        /// IdStkDepositoNavigation.
        /// </summary>
        public int IdLoja { get; set; }
        public int IdStkDeposito { get; set; }
        public string NumeroLote { get; set; }
        /// <summary>
        /// DataHoraCriacao is the only required timestamp and holds DateTime.MinValue until it is
        /// set. The other timestamps stay null until they are set.
        /// </summary>
        public DateTime DataHoraCriacao { get; set; }
        public DateTime? DataHoraRetorno { get; set; }
        public DateTime? DataHoraInicioLote { get; set; }
        public DateTime? DataHoraFimLote { get; set; }
        /// <summary>
        /// Starts false on a new object.
        /// </summary>
        public bool IndicaLoteParcial { get; set; }
        public byte? LxStatusSaldoLote { get; set; }
        public string ObsLote { get; set; }

        public virtual StkDeposito IdStkDepositoNavigation { get; set; }

        public virtual ICollection<StkSaldoLoteItemExterno> StkSaldoLoteItemExterno { get; set; }
    }
}
