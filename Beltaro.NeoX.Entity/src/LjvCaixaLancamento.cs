/*
 * One cash entry in a session. It has an entry type, an optional payment type, an amount, a
 * history text and cancellation data. It can point to a fiscal-device operation and collects the
 * receipts recorded against it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    public class LjvCaixaLancamento
    {
        /// <summary>
        /// Starting the collection as an empty HashSet lets callers add receipts without a null
        /// check.
        /// </summary>
        public LjvCaixaLancamento()
        {
            LjvCaixaRecebimentos = new HashSet<LjvCaixaRecebimento>();
        }

        #region Campos
        public int IdBeltaro { get; set; }
        public short IdLancamentoTipo { get; set; }
        public byte? LxIdTipoPgto { get; set; }
        public DateTime? DataHoraLancamento { get; set; }
        public decimal? Valor { get; set; }
        public string Historico { get; set; }
        /// <summary>
        /// Cancelado, CanceladoEcf and DataHoraCancelamento are set independently. The class does
        /// not enforce that a cancel date exists only when one of the flags is true.
        /// </summary>
        public bool Cancelado { get; set; }
        public bool CanceladoEcf { get; set; }
        public DateTime? DataHoraCancelamento { get; set; }
        public byte LxStatusConferencia { get; set; }
        public long IdCaixaCtrl { get; set; }
        public long IdCaixaLancamento { get; set; }
        /// <summary>
        /// When this is null, the entry has no linked device operation, and IdEcfOperacaoNavigation
        /// has nothing to load.
        /// </summary>
        public long? IdEcfOperacao { get; set; }
        #endregion

        public virtual LjvCaixaCtrl IdCaixaCtrlNavigation { get; set; }
        public virtual LjvEcfOperacao IdEcfOperacaoNavigation { get; set; }
        public virtual LjvLancamentoTipo IdLancamentoTipoNavigation { get; set; }
        public virtual LjvTipoPgto LxIdTipoPgtoNavigation { get; set; }
    
        #pragma warning disable CS1591
        public virtual ICollection<LjvCaixaRecebimento> LjvCaixaRecebimentos { get; set; }
        #pragma warning restore CS1591
    }
}
