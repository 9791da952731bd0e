/*
 * Adds an optional location, lot and serial number to one StkRomaneioAjusteItem. It has the same
 * shape as StkColetaItemDetalhe but without the note field.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_ROMANEIO_AJUSTE_DETALHE.
    /// </summary>
    public partial class StkRomaneioAjusteDetalhe
    {
        /// <summary>
        /// Non-nullable, so every detail carries the id of the StkRomaneioAjusteItem it belongs to,
        /// reached through IdStkRomaneioAjusteItemNavigation.
        /// </summary>
        public int IdStkRomaneioAjusteItem { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdStkLocalizacao { get; set; }
        public int? IdStkLote { get; set; }
        public string NumeroSerie { get; set; }

        public virtual StkLocalizacao IdStkLocalizacaoNavigation { get; set; }
        public virtual StkLote IdStkLoteNavigation { get; set; }
        public virtual StkRomaneioAjusteItem IdStkRomaneioAjusteItemNavigation { get; set; }
    }
}
