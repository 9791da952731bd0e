/*
 * Holds a rate setting for an optional LjvAdmCartao, with a required IdMelravia link to
 * TbcGrupoEconomico and an optional LjvLoja. It also has two nullable installment counts and a
 * nullable TaxaJurosParcelamento.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_ADM_CARTAO_TARIFA.
    /// </summary>
    public partial class LjvAdmCartaoTarifa
    {
        public int IdTarifa { get; set; }
        /// <summary>
        /// short?, the nullable form of LjvAdmCartao's short key.
        /// </summary>
        public short? IdAdmCartao { get; set; }
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdLoja { get; set; }
        public bool Inativo { get; set; }
        /// <summary>
        /// Both counts are nullable, so null stays distinct from 0.
        /// </summary>
        public int? ParcelasJurosAdmCartao { get; set; }
        public int? ParcelasJurosLoja { get; set; }
        public decimal? TaxaJurosParcelamento { get; set; }

        public virtual LjvAdmCartao IdAdmCartaoNavigation { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }
    }
}
