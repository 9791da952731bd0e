/*
 * Tracks a request and its processing for one LnfNotaFiscalEntrada. DataSolicitacao is required,
 * DataProcessamento stays null until set, and LxStatusIntegracaoFiscal holds a short code.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ENTRADA_INTEGRACAO_FISCAL.
    /// </summary>
    public partial class LnfNotaFiscalEntradaIntegracaoFiscal
    {
        public long IdNotaFiscalEntrada { get; set; }
        public string Chave { get; set; }
        public DateTime? DataProcessamento { get; set; }
        public DateTime DataSolicitacao { get; set; }
        public int IdBeltaro { get; set; }
        public short LxStatusIntegracaoFiscal { get; set; }

        public virtual LnfNotaFiscalEntrada IdNotaFiscalEntradaNavigation { get; set; }
    }
}
