/*
 * Holds one period with start, end, registration and processing dates, tied to a TbcBandeiraRede
 * and a TbcGrupoEconomico. It owns LjvComissaoPeriodoLoja rows, which link back through
 * IdComissaoPeriodo.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_COMISSAO_PERIODO.
    /// </summary>
    public partial class LjvComissaoPeriodo
    {
        /// <summary>
        /// Starts the LjvComissaoPeriodoLojas collection empty so rows can be added to a new period
        /// without a null check.
        /// </summary>
        public LjvComissaoPeriodo()
        {
            LjvComissaoPeriodoLojas = new HashSet<LjvComissaoPeriodoLoja>();
        }

        public int IdComissaoPeriodo { get; set; }
        public DateTime DataCadastramento { get; set; }
        /// <summary>
        /// Both period dates are required DateTimes and are stored as given; no check here keeps
        /// DataInicialPeriodo at or before DataFinalPeriodo.
        /// </summary>
        public DateTime DataFinalPeriodo { get; set; }
        public DateTime DataInicialPeriodo { get; set; }
        public DateTime DataProcessamento { get; set; }
        public string DescComissaoPeriodo { get; set; }
        public int IdBandeiraRede { get; set; }
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        public bool IndicaPremioVendedor { get; set; }
        public byte? LxStatusComissaoPeriodo { get; set; }
        public byte LxTipoComissao { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; }

        public virtual ICollection<LjvComissaoPeriodoLoja> LjvComissaoPeriodoLojas { get; set; }
    }
}
