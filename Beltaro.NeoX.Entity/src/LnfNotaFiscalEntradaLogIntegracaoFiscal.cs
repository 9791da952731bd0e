/*
 * Stores one free-text Log entry with its DataCriacao, optionally tied through a nullable key to
 * an LnfNotaFiscalEntrada.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ENTRADA_LOG_INTEGRACAO_FISCAL.
    /// </summary>
    public partial class LnfNotaFiscalEntradaLogIntegracaoFiscal
    {
        public int IdLnfNotaFiscalEntradaLogIntegracaoFiscal { get; set; }
        public DateTime DataCriacao { get; set; }
        public int IdBeltaro { get; set; }
        public long? IdNotaFiscalEntrada { get; set; }
        /// <summary>
        /// No length limit is enforced in this class.
        /// </summary>
        public string Log { get; set; }

        public virtual LnfNotaFiscalEntrada IdNotaFiscalEntradaNavigation { get; set; }
    }
}
