/*
 * Stores one payment line of a romaneio invoice: payment form, card brand, authorization number,
 * acquirer tax number, paid amount and change. Many rows can share one IdStkRomaneio, each with
 * its own id.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_ROMANEIO_NF_PAGAMENTO.
    /// </summary>
    public partial class StkRomaneioNfPagamento
    {
        public int IdStkRomaneioNfPagamento { get; set; }
        public string CnpjCredenciadoraCartao { get; set; }
        public int IdBeltaro { get; set; }
        public long IdStkRomaneio { get; set; }
        public string LxBandeiraOperadoraCartao { get; set; }
        public string LxFormaPagamentoNfe { get; set; }
        public byte? LxTipoIntegracaoPagamentoCartao { get; set; }
        public string NumeroAutorizacaoCartao { get; set; }
        /// <summary>
        /// Both amounts are nullable.
        /// </summary>
        public decimal? ValorPagamento { get; set; }
        public decimal? ValorTroco { get; set; }

        public virtual StkRomaneio IdStkRomaneioNavigation { get; set; }
    }
}
