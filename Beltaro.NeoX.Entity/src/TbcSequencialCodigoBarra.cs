/*
 * Stores one barcode sequence counter: its fixed and descriptive texts, its type, the current
 * number and an optional start and end value.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_SEQUENCIAL_CODIGO_BARRA.
    /// </summary>
    public partial class TbcSequencialCodigoBarra
    {
        public int IdSequencialCodigoBarra { get; set; }
        public string DescFixaSequencial { get; set; }
        public string DescSequencialCodigoBarra { get; set; }
        public int IdBeltaro { get; set; }
        public int IdTipoSequencialCodigoBarra { get; set; }
        /// <summary>
        /// NumeroAtual is long while the bounds below are nullable decimal, so comparing them
        /// converts the long to decimal.
        /// </summary>
        public long NumeroAtual { get; set; }
        public decimal? ValorFim { get; set; }
        public decimal? ValorInicio { get; set; }

        public virtual TbcTipoSequencialCodigoBarra IdTipoSequencialCodigoBarraNavigation { get; set; }
    }
}
