/*
 * One cash-register session on a terminal. It has a required opening time, an optional closing
 * time, and two seller ids for the period manager and the cashier. The session collects the
 * orders, closings, cash entries, checks and fiscal-device operations tied to it. It also points
 * to its parent control record, its terminal and a period view.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    public class LjvCaixaCtrl
    {
        /// <summary>
        /// All five collections start empty so records can be attached without a null check; the
        /// view reference is not initialized and starts null.
        /// </summary>
        public LjvCaixaCtrl()
        {
            LjvAtendimentos = new HashSet<LjvAtendimento>();
            LjvCaixaFechamentos = new HashSet<LjvCaixaFechamento>();
            LjvCaixaLancamentos = new HashSet<LjvCaixaLancamento>();
            LjvCtrlConferencia = new HashSet<LjvCtrlConferencia>();
            LjvEcfOperacaos = new HashSet<LjvEcfOperacao>();
        }

        #region Campos
        public int IdBeltaro { get; set; }
        public int IdTerminal { get; set; }
        /// <summary>
        /// Both the manager and the cashier ids point to LjvVendedor, which is why there are two
        /// separate LjvVendedor navigations below.
        /// </summary>
        public int IdGerentePeriodo { get; set; }
        public int IdOperadorCaixa { get; set; }
        public DateTime DataHoraAbertura { get; set; }
        /// <summary>
        /// A null closing time means the session has no recorded close. DataHoraAbertura cannot be
        /// null, so it defaults to DateTime.MinValue if it is not set.
        /// </summary>
        public DateTime? DataHoraFechamento { get; set; }
        public long IdCaixaCtrl { get; set; }
        public long IdControle { get; set; }
        #endregion

        public virtual LjvCtrl LjvCtrl { get; set; }
        public virtual LjvVendedor LjvVendedorGerentePeriodo { get; set; }
        public virtual LjvVendedor LjvVendedorOperadorCaixa { get; set; }
        public virtual LjvTerminal LjvTerminal { get; set; }
        #pragma warning disable CS1591
        public virtual ICollection<LjvAtendimento> LjvAtendimentos { get; set; }
        public virtual ICollection<LjvCaixaFechamento> LjvCaixaFechamentos { get; set; }
        public virtual ICollection<LjvCaixaLancamento> LjvCaixaLancamentos { get; set; }
        public virtual ICollection<LjvCtrlConferencia> LjvCtrlConferencia { get; set; }
        #pragma warning restore CS1591
    
        #pragma warning disable CS1591
        public virtual ICollection<LjvEcfOperacao> LjvEcfOperacaos { get; set; }
        #pragma warning restore CS1591
    
        #pragma warning disable CS1591
        /// <summary>
        /// This is a single reference to a view row, not a collection.
        /// </summary>
        public virtual VwLjvCaixaCtrlPeriodo VwLjvCaixaCtrlPeriodo { get; set; }
        #pragma warning restore CS1591
    }
}
