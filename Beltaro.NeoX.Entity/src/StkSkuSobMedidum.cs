/*
 * Stores one attribute value for a serial-numbered item. The attribute, its definition and the
 * StkNumeroSerie are all required int links, and the value is held as text in ValorVariante.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_SKU_SOB_MEDIDA.
    /// </summary>
    public partial class StkSkuSobMedidum
    {
        public int IdStkSkuSobMedida { get; set; }
        public int IdAtributo { get; set; }
        public int IdAtributoDefinicao { get; set; }
        public int IdBeltaro { get; set; }
        public int IdStkNumeroSerie { get; set; }
        public string ValorVariante { get; set; }

        public virtual TcsAtributo IdAtributoNavigation { get; set; }
        public virtual TcsAtributoDefinicao IdAtributoDefinicaoNavigation { get; set; }
        public virtual StkNumeroSerie IdStkNumeroSerieNavigation { get; set; }
    }
}
