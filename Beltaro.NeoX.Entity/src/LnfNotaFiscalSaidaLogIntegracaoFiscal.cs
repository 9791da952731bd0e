/*
 * Holds a text log entry for an outbound note's fiscal integration, stamped with a required
 * creation time. The note id is nullable, so an entry can exist without a note.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_SAIDA_LOG_INTEGRACAO_FISCAL.
    /// </summary>
    public partial class LnfNotaFiscalSaidaLogIntegracaoFiscal
    {
        public int IdLnfNotaFiscalSaidaLogIntegracaoFiscal { get; set; }
        public DateTime DataCriacao { get; set; }
        public int IdBeltaro { get; set; }
        public long? IdNotaFiscalSaida { get; set; }
        public string Log { get; set; }

        public virtual LnfNotaFiscalSaida IdNotaFiscalSaidaNavigation { get; set; }
    }
}
