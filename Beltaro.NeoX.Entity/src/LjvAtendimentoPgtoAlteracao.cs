/*
 * Records a change made to a payment line. It keeps the original payment type, an optional new
 * type, the changed amount, due date, card, cheque and bank details, and a reason text. It points
 * to the payment, the card administrator and both payment types.
 */
using System;

namespace Beltaro.NeoX.Entity
{
    public class LjvAtendimentoPgtoAlteracao
    {
        #region Campos
        public int IdAtendimentoPgtoAlteracao { get; set; }
        public byte LxIdTipoPgto { get; set; }
        /// <summary>
        /// The new type is nullable, while the original type is required. Each has its own
        /// navigation to LjvTipoPgto, so one record can reference two different rows of that type.
        /// </summary>
        public byte? LxIdTipoPgtoNovo { get; set; }
        public long? IdAtendimentoPgto { get; set; }
        public short? IdAdmCartao { get; set; }
        public decimal? Valor { get; set; }
        public string NumeroTitulo { get; set; }
        public DateTime? Vencimento { get; set; }
        public short? ParcelasCartao { get; set; }
        public string CpfCnpj { get; set; }
        public string Banco { get; set; }
        public string Agencia { get; set; }
        public string ContaCorrente { get; set; }
        public string ChequeDigito { get; set; }
        public string NsuTef { get; set; }
        public string MotivoAlteracao { get; set; }
        #endregion

        public virtual LjvAdmCartao IdAdmCartaoNavigation { get; set; }
        public virtual LjvAtendimentoPgto IdAtendimentoPgtoNavigation { get; set; }
        public virtual LjvTipoPgto LxIdTipoPgtoNavigation { get; set; }
        public virtual LjvTipoPgto LxIdTipoPgtoNovoNavigation { get; set; }
    }
}
