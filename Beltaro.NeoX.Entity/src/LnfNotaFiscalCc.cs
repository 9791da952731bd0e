/*
 * Stores one correction event with text, event and issue dates, sequence, status and protocol,
 * attached to an invoice row through nullable keys.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_CC.
    /// </summary>
    public partial class LnfNotaFiscalCc
    {
        public int IdNotaFiscalCc { get; set; }
        public string Correcao { get; set; }
        public DateTime DataEvento { get; set; }
        public DateTime Emissao { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// The invoice keys are longs, matching LnfNotaFiscalEntrada's long primary key, while this
        /// row's own key is an int.
        /// </summary>
        public long? IdNotaFiscalEntrada { get; set; }
        public long? IdNotaFiscalSaida { get; set; }
        public int? ItemEvento { get; set; }
        public byte? LxStatusCc { get; set; }
        public string ProtocoloEvento { get; set; }

        public virtual LnfNotaFiscalEntrada LnfNotaFiscalEntrada { get; set; }
        public virtual LnfNotaFiscalSaida LnfNotaFiscalSaida { get; set; }
    }
}
