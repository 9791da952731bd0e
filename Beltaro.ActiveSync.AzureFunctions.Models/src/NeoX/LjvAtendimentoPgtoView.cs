/*
 * One payment of a sale: installment, amount, due date, title number, bank and card details,
 * exchange rate, change given, currency value and TEF or MFE identifiers. The payment type,
 * payment condition, currency indicator and card administrator come through nested views. Any
 * recorded changes to the payment are listed in LjvAtendimentoPgtoAlteracoes.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvAtendimentoPgtoView
    {
        public long IdAtendimentoPgto { get; set; }
        public int Parcela { get; set; }
        public decimal? Valor { get; set; }
        /// <summary>
        /// Non-nullable, so an unset due date reads DateTime.MinValue.
        /// </summary>
        public DateTime Vencimento { get; set; }
        public string NumeroTitulo { get; set; }
        public string Banco { get; set; }
        public string Agencia { get; set; }
        public string ChequeCartao { get; set; }
        public string ContaCorrente { get; set; }
        public decimal? Cotacao { get; set; }
        /// <summary>
        /// Non-nullable short: an unset installment count reads 0.
        /// </summary>
        public short ParcelasCartao { get; set; }
        public decimal? Troco { get; set; }
        public string ChequeDigito { get; set; }
        public decimal? ValorMoeda { get; set; }
        /// <summary>
        /// NsuTef and NusTef are two distinct string properties; each must be set on its own.
        /// </summary>
        public string NsuTef { get; set; }
        public string NusTef { get; set; }
        public string IdRedeControladora { get; set; }
        public long? IdPagamentoMfe { get; set; }
        public long? IdFilaMfe { get; set; }
        public int? IdReferenciaMfe { get; set; }
        public int? LxIndicaCartaoConciliadoMfe { get; set; }
        public string BinCartao { get; set; }
        public string UltimosQuatroDigitosCartao { get; set; }
        public string NomeClienteCartao { get; set; }
        public string ValidadeCartao { get; set; }
        public DateTime? DataHoraTef { get; set; }
        public string NumeroAutorizacaoErp { get; set; }
        public string NsuErp { get; set; }



        public LjvTipoPgtoView LjvTipoPgto { get; set; }
        public LjvCondicaoPagamentoView LjvCondicaoPagamento { get; set; }
        public TcsMoedaIndicadorView TcsMoedaIndicador { get; set; }
        public LjvAdmCartaoView LjvAdmCartao { get; set; }
        /// <summary>
        /// Not initialized here; stays null until filled, so readers must check for null before
        /// iterating.
        /// </summary>
        public List<LjvAtendimentoPgtoAlteracaoView> LjvAtendimentoPgtoAlteracoes { get; set; }
    }
}
