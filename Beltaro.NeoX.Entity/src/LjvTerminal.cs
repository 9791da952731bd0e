/*
 * Holds one terminal of a store: its code, description, ECF port and speed, IP address, hostname,
 * TEF pinpad port and TEF terminal id, plus Inativo and master-terminal flags. Five reverse
 * collections for cash control, conference, dashboard and bank-lot rows refer to it, and the
 * constructor starts each as an empty HashSet.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_TERMINAL.
    /// </summary>
    public partial class LjvTerminal
    {
        public LjvTerminal()
        {
            LjvCaixaCtrls = new HashSet<LjvCaixaCtrl>();
            LjvCtrlConferencia = new HashSet<LjvCtrlConferencia>();
            LjvDashboardLojas = new HashSet<LjvDashboardLoja>();
            LjvLoteBancoLojaArquivos = new HashSet<LjvLoteBancoLojaArquivo>();
            LjvLoteBancoLojaUploads = new HashSet<LjvLoteBancoLojaUpload>();
        }

        public int IdTerminal { get; set; }
        public string CodTerminal { get; set; }
        public string DescTerminal { get; set; }
        public string EcfPorta { get; set; }
        /// <summary>
        /// EcfVelocidade is int?, so an unset speed is null rather than 0, while EcfPorta, being a
        /// string, may simply be null.
        /// </summary>
        public int? EcfVelocidade { get; set; }
        public string EnderecoIp { get; set; }
        public string Hostname { get; set; }
        public int IdBeltaro { get; set; }
        public int IdLoja { get; set; }
        public bool Inativo { get; set; }
        /// <summary>
        /// IndicaTerminalMestre is a per-row bool; nothing in this class limits a store to a single
        /// master terminal.
        /// </summary>
        public bool IndicaTerminalMestre { get; set; }
        public string TefPortaPinpad { get; set; }
        public string TefTerminal { get; set; }

        public virtual LjvLoja IdLojaNavigation { get; set; }

        public virtual ICollection<LjvCaixaCtrl> LjvCaixaCtrls { get; set; }
        public virtual ICollection<LjvCtrlConferencia> LjvCtrlConferencia { get; set; }
        public virtual ICollection<LjvDashboardLoja> LjvDashboardLojas { get; set; }
        public virtual ICollection<LjvLoteBancoLojaArquivo> LjvLoteBancoLojaArquivos { get; set; }
        public virtual ICollection<LjvLoteBancoLojaUpload> LjvLoteBancoLojaUploads { get; set; }
    }
}
