/*
 * Holds flat price-history rows with no object references, so nothing here links to the SKU, store
 * or price table objects; IdPrdSkuRemarcacao is the only nullable id.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_SKU_PRECO_HISTORICO_STG.
    /// </summary>
    public partial class PrdSkuPrecoHistoricoStg
    {
        public DateTime? DataSkuPreco { get; set; }
        public DateTime? DataSkuPrecoDe { get; set; }
        public int IdBeltaro { get; set; }
        public int IdLoja { get; set; }
        public int? IdPrdSkuRemarcacao { get; set; }
        public int IdSku { get; set; }
        public int IdTabPreco { get; set; }
        public decimal? Preco { get; set; }
    }
}
