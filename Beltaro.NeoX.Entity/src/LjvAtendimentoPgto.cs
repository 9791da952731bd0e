/*
 * One payment line of an order. It holds the payment type, amount, due date and instalment number,
 * plus bank, cheque, card, wallet and fiscal-device details. Most of these fields are nullable
 * because only some apply to a given payment type. It points to its order, card administrator,
 * payment condition, currency, device operation, network and payment type. It can also point to
 * another payment of the same type; the reverse collection gathers every payment that names this
 * one as its target.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    public class LjvAtendimentoPgto
    {
        /// <summary>
        /// All four collections start as empty HashSets, so callers can add to them at once without
        /// a null check. A setter can still replace one with null later.
        /// </summary>
        public LjvAtendimentoPgto()
        {
            InverseLjvAtendimentoPgtoDestinos = new HashSet<LjvAtendimentoPgto>();
            LjvAtendimentoDescontos = new HashSet<LjvAtendimentoDesconto>();
            LjvAtendimentoPgtoAlteracoes = new HashSet<LjvAtendimentoPgtoAlteracao>();
            LjvIntegracaoFiscais = new HashSet<LjvIntegracaoFiscal>();
        }

        #region Campos
        public int IdBeltaro { get; set; }
        public int? IdCondicaoPagamento { get; set; }
        /// <summary>
        /// The payment-type key is a byte, so it is limited to 0–255. It is the key that
        /// LjvTipoPgto below refers to.
        /// </summary>
        public byte LxIdTipoPgto { get; set; }
        public short? IdAdmCartao { get; set; }
        public short? IdMoedaIndicador { get; set; }
        public string LxCodTefRede { get; set; }
        /// <summary>
        /// Parcela is an int, while ParcelasCartao further down is a non-nullable short. Both
        /// default to 0 when not set.
        /// </summary>
        public int Parcela { get; set; }
        public decimal? Valor { get; set; }
        /// <summary>
        /// Vencimento is a non-nullable DateTime, so a payment built without one carries
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Vencimento { get; set; }
        public string Banco { get; set; }
        public string Agencia { get; set; }
        public string ContaCorrente { get; set; }
        public string NumeroTitulo { get; set; }
        public string ChequeDigito { get; set; }
        public string ChequeCartao { get; set; }
        public string IdRedeControladora { get; set; }
        public string IdBandeiraTef { get; set; }
        public string NsuTef { get; set; }
        public DateTime? DataHoraTef { get; set; }
        public short ParcelasCartao { get; set; }
        public decimal? Troco { get; set; }
        public decimal? Cotacao { get; set; }
        public decimal? ValorMoeda { get; set; }
        public byte LxStatusConferencia { get; set; }
        public long IdAtendimento { get; set; }
        public long IdAtendimentoPgto { get; set; }
        /// <summary>
        /// When set, this is the key of another LjvAtendimentoPgto, held in
        /// LjvAtendimentoPgtoDestino. When null, the payment has no target.
        /// </summary>
        public long? IdAtendimentoPgtoDestino { get; set; }
        public long? IdEcfOperacao { get; set; }
        public string BinCartao { get; set; }
        public string UltimosQuatroDigitosCartao { get; set; }
        public string ValidadeCartao { get; set; }
        public string NomeClienteCartao { get; set; }
        public long? IdPagamentoMfe { get; set; }
        public long? IdFilaMfe { get; set; }
        public int? IdReferenciaMfe { get; set; }
        public int? LxIndicaCartaoConciliadoMfe { get; set; }
        public int? IdContratoCreditoDependente { get; set; }
        public string WalletTradingName { get; set; }
        public short? LxPayHub { get; set; }
        public string WalletCnpj { get; set; }
        public string IdTransacao { get; set; }
        public string IdPedidoDigital { get; set; }
        public string WalletPaymentMethod { get; set; }
        public string NumeroAutorizacaoErp { get; set; }
        public string NsuErp { get; set; }
        #endregion

        public virtual LjvAdmCartao LjvAdmCartao { get; set; }
        public virtual LjvAtendimento LjvAtendimento { get; set; }
        public virtual LjvAtendimentoPgto LjvAtendimentoPgtoDestino { get; set; }
        public virtual LjvCondicaoPagamento LjvCondicaoPagamento { get; set; }
        public virtual LjvEcfOperacao LjvEcfOperacao { get; set; }
        public virtual TcsMoedaIndicador TcsMoedaIndicador { get; set; }
        public virtual LjvTefRede LxCodTefRedeNavigation { get; set; }
        public virtual LjvTipoPgto LjvTipoPgto { get; set; }
    
        #pragma warning disable CS1591
        /// <summary>
        /// This collection is the other side of the self-reference: it holds the payments whose
        /// IdAtendimentoPgtoDestino equals this payment's IdAtendimentoPgto.
        /// </summary>
        public virtual ICollection<LjvAtendimentoPgto> InverseLjvAtendimentoPgtoDestinos { get; set; }
        public virtual ICollection<LjvAtendimentoDesconto> LjvAtendimentoDescontos { get; set; }
        public virtual ICollection<LjvAtendimentoPgtoAlteracao> LjvAtendimentoPgtoAlteracoes { get; set; }
        public virtual ICollection<LjvIntegracaoFiscal> LjvIntegracaoFiscais { get; set; }
        #pragma warning restore CS1591
    }
}
