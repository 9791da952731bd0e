/*
 * Stores one free-text Log entry for a StkRomaneioAjusteIntegracaoItem. Because the item id is
 * nullable, a log row can exist without a parent item.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_ROMANEIO_AJUSTE_INTEGRACAO_ITEM_LOG.
    /// </summary>
    public partial class StkRomaneioAjusteIntegracaoItemLog
    {
        public int IdRomaneioAjusteIntegracaoItemLog { get; set; }
        public int? IdRomaneioAjusteIntegracaoItem { get; set; }
        public string Log { get; set; }

        public virtual StkRomaneioAjusteIntegracaoItem IdRomaneioAjusteIntegracaoItemNavigation { get; set; }
    }
}
