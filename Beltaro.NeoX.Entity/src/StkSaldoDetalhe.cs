/*
 * Splits a StkSaldoSku balance by optional location and lot. Each row holds a quantity and a set
 * of StkNumeroSerie rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_SALDO_DETALHE.
    /// </summary>
    public partial class StkSaldoDetalhe
    {
        /// <summary>
        /// StkNumeroSeries starts empty, so serial rows can be added to a new detail.
        /// </summary>
        public StkSaldoDetalhe()
        {
            StkNumeroSeries = new HashSet<StkNumeroSerie>();
        }

        public int IdStkSaldoDetalhe { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdStkLocalizacao { get; set; }
        public int? IdStkLote { get; set; }
        /// <summary>
        /// The parent link is nullable, so a detail row may have no StkSaldoSku. QtdeSaldoDetalhe
        /// may also be null.
        /// </summary>
        public int? IdStkSaldoSku { get; set; }
        public decimal? QtdeSaldoDetalhe { get; set; }

        public virtual StkLocalizacao IdStkLocalizacaoNavigation { get; set; }
        public virtual StkLote IdStkLoteNavigation { get; set; }
        public virtual StkSaldoSku IdStkSaldoSkuNavigation { get; set; }

        public virtual ICollection<StkNumeroSerie> StkNumeroSeries { get; set; }
    }
}
