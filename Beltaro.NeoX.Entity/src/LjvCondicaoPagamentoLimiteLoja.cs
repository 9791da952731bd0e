/*
 * Holds installment-count and value bounds tied to a payment condition and a store, scoped by
 * IdMelravia, with an Inativo flag.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_CONDICAO_PAGAMENTO_LIMITE_LOJA.
    /// </summary>
    public partial class LjvCondicaoPagamentoLimiteLoja
    {
        public int IdLjvCondicaoPagamentoLimiteLoja { get; set; }
        /// <summary>
        /// IdCondicaoPagamento and IdLoja are nullable while IdMelravia is not, so a row can lack a
        /// condition or store but always carries an IdMelravia value, which is 0 if never assigned.
        /// </summary>
        public int? IdCondicaoPagamento { get; set; }
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdLoja { get; set; }
        public bool Inativo { get; set; }
        public int ParcelasMaximo { get; set; }
        public int ParcelasMinimo { get; set; }
        public decimal ValorMaximo { get; set; }
        public decimal ValorMinimo { get; set; }

        public virtual LjvCondicaoPagamento IdCondicaoPagamentoNavigation { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }
    }
}
