/*
 * Holds a text payload in Dados, stamped with DataHora, for the environment IdAmbiente and a
 * client given as the IdCliente string, scoped by IdBandeiraRede and IdMelravia.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_RESHOP_PENDENCIA_SYNCPACKAGE.
    /// </summary>
    public partial class LjvReshopPendenciaSyncpackage
    {
        /// <summary>
        /// Dados is a plain string, so any structure inside it is defined by the code that writes
        /// and reads it.
        /// </summary>
        public string Dados { get; set; }
        public DateTime DataHora { get; set; }
        public long IdAmbiente { get; set; }
        public int IdBandeiraRede { get; set; }
        public string IdCliente { get; set; }
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdReshopPendenciaSync { get; set; }
    }
}
