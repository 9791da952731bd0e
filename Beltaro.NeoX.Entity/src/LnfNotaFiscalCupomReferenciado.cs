/*
 * Records a referenced coupon by NumeroCupom, NumeroCoo, date and model, attached to an entry or
 * exit invoice row. It owns a set of LnfNotaFiscalRelacionadaIntegracaoFiscal rows that the
 * constructor starts empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_CUPOM_REFERENCIADO.
    /// </summary>
    public partial class LnfNotaFiscalCupomReferenciado
    {
        public LnfNotaFiscalCupomReferenciado()
        {
            LnfNotaFiscalRelacionadaIntegracaoFiscals = new HashSet<LnfNotaFiscalRelacionadaIntegracaoFiscal>();
        }

        public int IdNotaFiscalCupomReferenciado { get; set; }
        public DateTime? DataEmissaoCupom { get; set; }
        /// <summary>
        /// ExIdAtendimento here is a nullable int, while LnfNotaFiscalAtendimento stores the
        /// same-named key as a nullable long.
        /// </summary>
        public int? ExIdAtendimento { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// IdModeloFiscal is required, but the LcfModeloFiscal navigation stays null until loaded
        /// or assigned.
        /// </summary>
        public int IdModeloFiscal { get; set; }
        public long? IdNotaFiscalEntrada { get; set; }
        public long? IdNotaFiscalSaida { get; set; }
        public byte LxTipoNfRelacao { get; set; }
        public string NumeroCoo { get; set; }
        public string NumeroCupom { get; set; }

        public virtual LcfModeloFiscal LcfModeloFiscal { get; set; }
        public virtual LnfNotaFiscalEntrada LnfNotaFiscalEntrada { get; set; }
        public virtual LnfNotaFiscalSaida LnfNotaFiscalSaida { get; set; }

        public virtual ICollection<LnfNotaFiscalRelacionadaIntegracaoFiscal> LnfNotaFiscalRelacionadaIntegracaoFiscals { get; set; }
    }
}
