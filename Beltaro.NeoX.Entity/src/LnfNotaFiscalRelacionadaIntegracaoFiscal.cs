/*
 * Holds one fiscal integration request for a related fiscal note or a referenced coupon, with its
 * key, status code, and request and processing times. The log entries written for the request live
 * in its log collection.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_RELACIONADA_INTEGRACAO_FISCAL.
    /// </summary>
    public partial class LnfNotaFiscalRelacionadaIntegracaoFiscal
    {
        /// <summary>
        /// Starts the log collection as an empty set, so entries can be added at once without a
        /// null check.
        /// </summary>
        public LnfNotaFiscalRelacionadaIntegracaoFiscal()
        {
            LnfNotaFiscalRelacionadaLogIntegracaoFiscals = new HashSet<LnfNotaFiscalRelacionadaLogIntegracaoFiscal>();
        }

        /// <summary>
        /// The long key that each LnfNotaFiscalRelacionadaLogIntegracaoFiscal row holds in its
        /// required IdIntegracaoFiscal.
        /// </summary>
        public long IdIntegracaoFiscal { get; set; }
        public string Chave { get; set; }
        public DateTime? DataProcessamento { get; set; }
        /// <summary>
        /// The request time is required, while DataProcessamento may stay null.
        /// </summary>
        public DateTime DataSolicitacao { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdNotaFiscalCupomReferenciado { get; set; }
        public int? IdNotaFiscalRelacionada { get; set; }
        public short LxStatusIntegracaoFiscal { get; set; }

        public virtual LnfNotaFiscalCupomReferenciado IdNotaFiscalCupomReferenciadoNavigation { get; set; }
        public virtual LnfNotaFiscalRelacionado IdNotaFiscalRelacionadaNavigation { get; set; }

        public virtual ICollection<LnfNotaFiscalRelacionadaLogIntegracaoFiscal> LnfNotaFiscalRelacionadaLogIntegracaoFiscals { get; set; }
    }
}
