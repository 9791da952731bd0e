/*
 * Maps one counted SKU line of a StkRomaneioAjuste, holding the counted quantity beside the
 * balance and two cost values. Its parent id is a long, while the integration rows use int ids.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_ROMANEIO_AJUSTE_ITEM.
    /// </summary>
    public partial class StkRomaneioAjusteItem
    {
        public int IdStkRomaneioAjusteItem { get; set; }
        public int IdBeltaro { get; set; }
        public int IdSku { get; set; }
        public long? IdStkRomaneioAjuste { get; set; }
        public int? JustificativaAjuste { get; set; }
        /// <summary>
        /// All four amounts are nullable, so a difference between QtdeContagem and QtdeSaldo needs
        /// a default for null.
        /// </summary>
        public decimal? QtdeContagem { get; set; }
        public decimal? QtdeSaldo { get; set; }
        public decimal? ValorCusto { get; set; }
        public decimal? ValorCustoImportado { get; set; }

        public virtual PrdSkuProduto IdSkuNavigation { get; set; }
        public virtual StkRomaneioAjuste IdStkRomaneioAjusteNavigation { get; set; }

        /// <summary>
        /// This is a single reference, so each item has at most one StkRomaneioAjusteDetalhe.
        /// </summary>
        public virtual StkRomaneioAjusteDetalhe StkRomaneioAjusteDetalhe { get; set; }
    }
}
