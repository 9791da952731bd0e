/*
 * Maps one SKU line under a StkRomaneioAjusteIntegracao header and owns
 * StkRomaneioAjusteIntegracaoItemLog rows that hold its text log. IdRomaneioAjusteIntegracao is
 * nullable, so a line can exist without a header.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_ROMANEIO_AJUSTE_INTEGRACAO_ITEM.
    /// </summary>
    public partial class StkRomaneioAjusteIntegracaoItem
    {
        /// <summary>
        /// The log collection starts empty, so log rows can be attached to a new item at once.
        /// </summary>
        public StkRomaneioAjusteIntegracaoItem()
        {
            StkRomaneioAjusteIntegracaoItemLogs = new HashSet<StkRomaneioAjusteIntegracaoItemLog>();
        }

        public int IdRomaneioAjusteIntegracaoItem { get; set; }
        public DateTime? DataHoraProcessamento { get; set; }
        public int? IdRomaneioAjusteIntegracao { get; set; }
        /// <summary>
        /// Required SKU id; IdSkuNavigation is the matching PrdSkuProduto.
        /// </summary>
        public int IdSku { get; set; }
        public byte? LxAjusteGeraEmProcessamento { get; set; }
        /// <summary>
        /// A nullable quantity; null is not the same as zero.
        /// </summary>
        public decimal? QtdePosicaoEstoque { get; set; }

        public virtual StkRomaneioAjusteIntegracao IdRomaneioAjusteIntegracaoNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuNavigation { get; set; }

        public virtual ICollection<StkRomaneioAjusteIntegracaoItemLog> StkRomaneioAjusteIntegracaoItemLogs { get; set; }
    }
}
