/*
 * Stores one instalment line of a payment condition, linked back to its LnfCondicaoPagamento by
 * key and by navigation.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_CONDICAO_PAGAMENTO_PARCELA.
    /// </summary>
    public partial class LnfCondicaoPagamentoParcela
    {
        public int IdCondicaoPagamentoParcela { get; set; }
        public int? DiasParcela { get; set; }
        public int IdCondicaoPagamento { get; set; }
        public short IdDocumentoTipo { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// Parcela, DiasParcela and PorcParcela are all nullable, so readers must handle a row with
        /// none of them set.
        /// </summary>
        public int? Parcela { get; set; }
        public decimal? PorcParcela { get; set; }

        public virtual LnfCondicaoPagamento IdCondicaoPagamentoNavigation { get; set; }
    }
}
