/*
 * Adds an optional location, lot, serial number and note to one StkColetaItem. IdColetaItem
 * carries the id of that item, which is reached through IdColetaItemNavigation.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_COLETA_ITEM_DETALHE.
    /// </summary>
    public partial class StkColetaItemDetalhe
    {
        public int IdColetaItem { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// Both the location id and the lot id are nullable, so a detail can name either, both or
        /// neither.
        /// </summary>
        public int? IdStkLocalizacao { get; set; }
        public int? IdStkLote { get; set; }
        public string NumeroSerie { get; set; }
        public string ObsItem { get; set; }

        public virtual StkColetaItem IdColetaItemNavigation { get; set; }
        public virtual StkLocalizacao IdStkLocalizacaoNavigation { get; set; }
        public virtual StkLote IdStkLoteNavigation { get; set; }
    }
}
