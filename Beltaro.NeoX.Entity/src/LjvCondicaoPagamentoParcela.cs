/*
 * Describes one installment of a payment condition: its Parcela number, a DiasDaData day count, an
 * optional percentage, and an optional card administrator and payment type.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_CONDICAO_PAGAMENTO_PARCELA.
    /// </summary>
    public partial class LjvCondicaoPagamentoParcela
    {
        public int IdCondicaoPagamentoParcela { get; set; }
        public int DiasDaData { get; set; }
        public short? IdAdmCartao { get; set; }
        public int? IdCondicaoPagamento { get; set; }
        public int IdBeltaro { get; set; }
        public byte? LxIdTipoPgto { get; set; }
        public int Parcela { get; set; }
        /// <summary>
        /// Porcentagem is decimal?, so null differs from 0 and a row can leave the share unset
        /// rather than zero.
        /// </summary>
        public decimal? Porcentagem { get; set; }

        public virtual LjvAdmCartao IdAdmCartaoNavigation { get; set; }
        public virtual LjvCondicaoPagamento IdCondicaoPagamentoNavigation { get; set; }
        public virtual LjvTipoPgto LxIdTipoPgtoNavigation { get; set; }
    }
}
