/*
 * Holds one record whose IdNotaFiscalEntrada value ties it to a single LnfNotaFiscalEntrada, which
 * the navigation reference below exposes in memory.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ENTRADA_ATENDIMENTO.
    /// </summary>
    public partial class LnfNotaFiscalEntradaAtendimento
    {
        public long IdNotaFiscalEntrada { get; set; }
        public int ExIdAtendimento { get; set; }
        public string CpfCnpj { get; set; }
        public DateTime DataAtendimento { get; set; }
        public int IdBeltaro { get; set; }
        public string NumeroAtendimento { get; set; }

        /// <summary>
        /// Virtual, so a subclass can override it; nothing here sets it, so it stays null even when
        /// the key above has a value.
        /// </summary>
        public virtual LnfNotaFiscalEntrada IdNotaFiscalEntradaNavigation { get; set; }
    }
}
