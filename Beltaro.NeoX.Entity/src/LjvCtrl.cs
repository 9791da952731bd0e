/*
 * Holds one control row for a store, with its branch, a manager drawn from LjvVendedor, an
 * optional StkRomaneio and two byte status codes. The constructor starts its three child
 * collections as empty HashSets.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_CTRL.
    /// </summary>
    public partial class LjvCtrl
    {
        public LjvCtrl()
        {
            LjvCaixaCtrls = new HashSet<LjvCaixaCtrl>();
            LjvCtrlConferencia = new HashSet<LjvCtrlConferencia>();
            LjvCtrlLogs = new HashSet<LjvCtrlLog>();
        }

        /// <summary>
        /// IdControle is long, unlike the int keys beside it, so it keeps working beyond int's
        /// limit of 2,147,483,647.
        /// </summary>
        public long IdControle { get; set; }
        public DateTime? DataCtrl { get; set; }
        public int IdFilialPfj { get; set; }
        public int IdGerenteLoja { get; set; }
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        public int IdLoja { get; set; }
        /// <summary>
        /// Null means no StkRomaneio is linked; when set, the value is expected to match that row's
        /// key, reached through IdStkRomaneioLojaVendaNavigation.
        /// </summary>
        public long? IdStkRomaneioLojaVenda { get; set; }
        /// <summary>
        /// Both status fields are bytes, so each holds a code from 0 to 255, and both read 0 when
        /// unset.
        /// </summary>
        public byte LxStatusOperacao { get; set; }
        public byte LxStatusRegistro { get; set; }

        public virtual TbcFilial IdFilialPfjNavigation { get; set; }
        /// <summary>
        /// IdGerenteLoja points to an LjvVendedor, and LjvVendedor.LjvCtrls is the matching reverse
        /// collection on the seller side.
        /// </summary>
        public virtual LjvVendedor IdGerenteLojaNavigation { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }
        public virtual StkRomaneio IdStkRomaneioLojaVendaNavigation { get; set; }

        public virtual ICollection<LjvCaixaCtrl> LjvCaixaCtrls { get; set; }
        public virtual ICollection<LjvCtrlConferencia> LjvCtrlConferencia { get; set; }
        public virtual ICollection<LjvCtrlLog> LjvCtrlLogs { get; set; }
    }
}
