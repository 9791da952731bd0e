/*
 * Records one exchange of an ST balance with an outside integration: its external key, send and
 * return times and a required status code. It has no IdBeltaro column.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ST_SALDO_INTEGRACAO.
    /// </summary>
    public partial class LnfNotaFiscalStSaldoIntegracao
    {
        public int IdLnfNotaFiscalStSaldoIntegracao { get; set; }
        public string ChaveExterna { get; set; }
        public DateTime? DataEnvio { get; set; }
        public DateTime? DataRetorno { get; set; }
        public int? IdNotaFiscalStSaldo { get; set; }
        public short LxStatusIntegracaoFiscal { get; set; }

        public virtual LnfNotaFiscalStSaldo IdNotaFiscalStSaldoNavigation { get; set; }
    }
}
