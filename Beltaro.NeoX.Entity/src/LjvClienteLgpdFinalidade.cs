/*
 * Holds one row tying an LjvLgpdFinalidade, through the required IdLgpdFinalidade, to a Consentido
 * value. It has navigation properties for two TbcPfj ids, a TbcBandeiraRede and a
 * TbcGrupoEconomico.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_CLIENTE_LGPD_FINALIDADE.
    /// </summary>
    public partial class LjvClienteLgpdFinalidade
    {
        public int IdClienteLgpdFinalidade { get; set; }
        public int? Consentido { get; set; }
        public DateTime? DataParaTransferencia { get; set; }
        /// <summary>
        /// ExIdPfjAdm and ExIdPfjOpe both point to TbcPfj, each through its own navigation, so the
        /// two can name different rows or the same one.
        /// </summary>
        public int? ExIdPfjAdm { get; set; }
        public int? ExIdPfjOpe { get; set; }
        public int? IdBandeiraRede { get; set; }
        public long? IdCrmPfj { get; set; }
        public int IdMelravia { get; set; }
        public long IdLgpdFinalidade { get; set; }
        public int IdBeltaro { get; set; }

        public virtual TbcPfj ExIdPfjAdmNavigation { get; set; }
        public virtual TbcPfj ExIdPfjOpeNavigation { get; set; }
        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; }
        public virtual LjvLgpdFinalidade IdLgpdFinalidadeNavigation { get; set; }
    }
}
