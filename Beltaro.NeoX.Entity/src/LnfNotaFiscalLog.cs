/*
 * Holds one text log entry for fiscal notes. The entry can point at an inbound note, an outbound
 * note, or an item of either, and every one of those four ids is nullable. Each id has a
 * navigation property of the matching name that carries the related entity.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_LOG.
    /// </summary>
    public partial class LnfNotaFiscalLog
    {
        public int IdLnfNotaFiscalLog { get; set; }
        public DateTime? DataLog { get; set; }
        public int IdBeltaro { get; set; }
        public long? IdNotaFiscalEntrada { get; set; }
        public long? IdNotaFiscalItemEntrada { get; set; }
        public long? IdNotaFiscalItemSaida { get; set; }
        public long? IdNotaFiscalSaida { get; set; }
        /// <summary>
        /// Free text with no length limit set here; the creation time goes in the nullable DataLog,
        /// so an entry can have no time.
        /// </summary>
        public string Log { get; set; }

        public virtual LnfNotaFiscalEntrada IdNotaFiscalEntradaNavigation { get; set; }
        public virtual LnfNotaFiscalItemEntrada IdNotaFiscalItemEntradaNavigation { get; set; }
        public virtual LnfNotaFiscalItemSaida IdNotaFiscalItemSaidaNavigation { get; set; }
        public virtual LnfNotaFiscalSaida IdNotaFiscalSaidaNavigation { get; set; }
    }
}
