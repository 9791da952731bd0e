/*
 * Holds one payment recorded on a fiscal note: the amount, the change given back and, for card
 * payments, the acquirer tax id, card brand code, authorization number and integration type. Both
 * note ids are nullable, so a row can belong to an inbound or an outbound note.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_PAGAMENTO.
    /// </summary>
    public partial class LnfNotaFiscalPagamento
    {
        public int IdLnfNotaFiscalPagamento { get; set; }
        public string CnpjCredenciadoraCartao { get; set; }
        public int IdBeltaro { get; set; }
        public long? IdNotaFiscalEntrada { get; set; }
        public long? IdNotaFiscalSaida { get; set; }
        public string LxBandeiraOperadoraCartao { get; set; }
        public string LxFormaPagamentoNfe { get; set; }
        public short? LxTipoIntegracaoPagamentoCartao { get; set; }
        public string NumeroAutorizacaoCartao { get; set; }
        /// <summary>
        /// The amount paid and the change are kept as separate optional decimals; nothing in this
        /// class links the two.
        /// </summary>
        public decimal? ValorPagamento { get; set; }
        public decimal? ValorTroco { get; set; }

        public virtual LnfNotaFiscalEntrada LnfNotaFiscalEntrada { get; set; }
        public virtual LnfNotaFiscalSaida LnfNotaFiscalSaida { get; set; }
    }
}
