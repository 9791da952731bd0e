/*
 * Keeps the same filial, SKU, romaneio, quantity and movement date fields as StkMovSkuIntegracao
 * and adds DataIntegracao. It has no processing flag, no start date and no session id.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_MOV_SKU_INTEGRACAO_LOG.
    /// </summary>
    public partial class StkMovSkuIntegracaoLog
    {
        public int IdMovSkuIntegracaoLog { get; set; }
        public DateTime? DataIntegracao { get; set; }
        public DateTime? DataStkMov { get; set; }
        public int IdFilialPfj { get; set; }
        public int IdBeltaro { get; set; }
        public int IdSku { get; set; }
        public long? IdStkRomaneio { get; set; }
        /// <summary>
        /// QtdeMov is a nullable decimal here, as on StkMovSkuIntegracao, so a null quantity stays
        /// null when copied across.
        /// </summary>
        public decimal? QtdeMov { get; set; }

        public virtual TbcFilial IdFilialPfjNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuNavigation { get; set; }
        public virtual StkRomaneio IdStkRomaneioNavigation { get; set; }
    }
}
