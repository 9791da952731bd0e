/*
 * Describes one item line of an LnfDiAdicao and owns the LnfNotaFiscalItemEntradaAdicaoItem rows
 * that refer to it; the constructor starts that collection empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_DI_ADICAO_ITEM.
    /// </summary>
    public partial class LnfDiAdicaoItem
    {
        public LnfDiAdicaoItem()
        {
            LnfNotaFiscalItemEntradaAdicaoItems = new HashSet<LnfNotaFiscalItemEntradaAdicaoItem>();
        }

        public int IdDiAdicaoItem { get; set; }
        public int? ExIdSku { get; set; }
        public int? IdDiAdicao { get; set; }
        /// <summary>
        /// IdItemFiscal is a required key with no navigation property in this class.
        /// </summary>
        public int IdItemFiscal { get; set; }
        public int IdBeltaro { get; set; }
        public string NumeroAtoDrawback { get; set; }
        public decimal? PorcentagemRateio { get; set; }
        /// <summary>
        /// QtdeItem and SequenciaItemAdicao are required value types, whereas ValorItem,
        /// ValorItemMoeda and PorcentagemRateio may be null.
        /// </summary>
        public decimal QtdeItem { get; set; }
        public int SequenciaItemAdicao { get; set; }
        public decimal? ValorItem { get; set; }
        public decimal? ValorItemMoeda { get; set; }

        public virtual LnfDiAdicao IdDiAdicaoNavigation { get; set; }

        public virtual ICollection<LnfNotaFiscalItemEntradaAdicaoItem> LnfNotaFiscalItemEntradaAdicaoItems { get; set; }
    }
}
