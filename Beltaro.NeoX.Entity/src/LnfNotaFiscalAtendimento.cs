/*
 * Links an LjvAtendimento to an LnfNotaFiscalEntrada and/or an LnfNotaFiscalSaida through three
 * nullable long keys and matching navigations.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ATENDIMENTO.
    /// </summary>
    public partial class LnfNotaFiscalAtendimento
    {
        public int IdNotaFiscalAtendimento { get; set; }
        public long? ExIdAtendimento { get; set; }
        /// <summary>
        /// Both invoice keys are nullable, and nothing here requires exactly one of them to be set.
        /// </summary>
        public long? IdNotaFiscalEntrada { get; set; }
        public long? IdNotaFiscalSaida { get; set; }

        public virtual LnfNotaFiscalEntrada LnfNotaFiscalEntrada { get; set; }
        public virtual LnfNotaFiscalSaida LnfNotaFiscalSaida { get; set; }
        public virtual LjvAtendimento ExIdAtendimentoNavigation { get; set; }
    }
}
