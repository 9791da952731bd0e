/*
 * Holds a code and a description for each IdStkEtiqueta. It has no constructor and no references
 * to other types.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_ETIQUETA.
    /// </summary>
    public partial class StkEtiquetum
    {
        public int IdStkEtiqueta { get; set; }
        public string CodigoEtiqueta { get; set; }
        public string Descricao { get; set; }
        public int IdBeltaro { get; set; }
    }
}
