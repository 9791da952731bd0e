/*
 * Records one event under its own int id, optionally tied through a nullable key to an
 * LnfNotaFiscalEntrada.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ENTRADA_INTEGRACAO_DOME.
    /// </summary>
    public partial class LnfNotaFiscalEntradaIntegracaoDome
    {
        public int IdLnfNotaFiscalEntradaIntegracaoDome { get; set; }
        /// <summary>
        /// Nullable, so a row can be stored before this date is known.
        /// </summary>
        public DateTime? DataIntegracao { get; set; }
        public int IdBeltaro { get; set; }
        public long? IdNotaFiscalEntrada { get; set; }

        public virtual LnfNotaFiscalEntrada IdNotaFiscalEntradaNavigation { get; set; }
    }
}
