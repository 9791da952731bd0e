/*
 * Holds one installment of an outbound-note invoice, with a code, due date, amount, and a discount
 * value with its payment date. IdNotaFiscalFatura links it to the invoice whose installment
 * collection holds it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_SAIDA_PARCELA.
    /// </summary>
    public partial class LnfNotaFiscalSaidaParcela
    {
        public int IdParcela { get; set; }
        public string CodParcela { get; set; }
        public DateTime? DataPagtoDesconto { get; set; }
        public DateTime? DataVencimento { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdNotaFiscalFatura { get; set; }
        public decimal? ValorDescontoData { get; set; }
        public decimal? ValorParcela { get; set; }

        public virtual LnfNotaFiscalSaidaFatura IdNotaFiscalFaturaNavigation { get; set; }
    }
}
