/*
 * Holds one text log entry for a related-note fiscal integration request. It is linked through the
 * required IdIntegracaoFiscal, which matches the long key of that request, and it is one of the
 * entries in the request's log collection.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_RELACIONADA_LOG_INTEGRACAO_FISCAL.
    /// </summary>
    public partial class LnfNotaFiscalRelacionadaLogIntegracaoFiscal
    {
        public int IdLnfNotaFiscalRelacionadaLogIntegracaoFiscal { get; set; }
        public DateTime DataCriacao { get; set; }
        public long IdIntegracaoFiscal { get; set; }
        public int IdBeltaro { get; set; }
        public string Log { get; set; }

        public virtual LnfNotaFiscalRelacionadaIntegracaoFiscal IdIntegracaoFiscalNavigation { get; set; }
    }
}
