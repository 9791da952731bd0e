/*
 * One payment used to settle a receipt. It carries the same payment, bank, cheque, card, change
 * and currency fields as an order payment, but it is keyed to a receipt instead of an order. It
 * has no self-reference and no child collections.
 */
using System;

namespace Beltaro.NeoX.Entity
{
    public class LjvCaixaRecebimentoPgto
    {
        #region Campos
        public int IdBeltaro { get; set; }
        public byte LxIdTipoPgto { get; set; }
        public short? IdAdmCartao { get; set; }
        public short? IdMoedaIndicador { get; set; }
        public decimal? Valor { get; set; }
        /// <summary>
        /// Vencimento is non-nullable and defaults to DateTime.MinValue if it is not set.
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
        /// <summary>
        /// ParcelasCartao is a non-nullable short, so an unset value reads as 0 and not as null.
        /// </summary>
        public short ParcelasCartao { get; set; }
        public decimal? Troco { get; set; }
        public decimal? Cotacao { get; set; }
        public decimal? ValorMoeda { get; set; }
        public long IdCaixaRecebimento { get; set; }
        public long IdCaixaRecebimentoPgto { get; set; }
        /// <summary>
        /// A null IdEcfOperacao means there is no device operation, and IdEcfOperacaoNavigation
        /// stays empty.
        /// </summary>
        public long? IdEcfOperacao { get; set; }
        #endregion

        public virtual LjvAdmCartao IdAdmCartaoNavigation { get; set; }
        public virtual LjvCaixaRecebimento IdCaixaRecebimentoNavigation { get; set; }
        public virtual LjvEcfOperacao IdEcfOperacaoNavigation { get; set; }
        public virtual TcsMoedaIndicador IdMoedaIndicadorNavigation { get; set; }
        public virtual LjvTipoPgto LxIdTipoPgtoNavigation { get; set; }
    }
}
