/*
 * Splits a fiscal note across a result center and a financial account for one branch, by
 * percentage and value, with a competence date. The branch id is required. The inbound note,
 * outbound note, center and account ids are all optional, so a row may name only the branch.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_RATEIO.
    /// </summary>
    public partial class LnfNotaFiscalRateio
    {
        public int IdNotaFiscalRateio { get; set; }
        public DateTime? DataCompetencia { get; set; }
        public int? IdCentroResultado { get; set; }
        public int? IdContaFinanceira { get; set; }
        public int IdFilialPfj { get; set; }
        public int IdBeltaro { get; set; }
        public long? IdNotaFiscalEntrada { get; set; }
        public long? IdNotaFiscalSaida { get; set; }
        public decimal? PercentualRateio { get; set; }
        public decimal? ValorRateio { get; set; }

        public virtual TbcFilial IdFilialPfjNavigation { get; set; }
        public virtual LnfNotaFiscalEntrada IdNotaFiscalEntradaNavigation { get; set; }
        public virtual LnfNotaFiscalSaida IdNotaFiscalSaidaNavigation { get; set; }
    }
}
