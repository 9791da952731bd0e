/*
 * One document settled by a receipt. It has a due date, the same four value fields as the receipt,
 * and card or TEF details. It points back to its receipt and to the TEF network.
 */
using System;

namespace Beltaro.NeoX.Entity
{
    public class LjvCaixaRecebimentoDoc
    {
        #region Campos
        public int IdBeltaro { get; set; }
        public string LxCodTefRede { get; set; }
        /// <summary>
        /// Vencimento is non-nullable, so a document built without a due date carries
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Vencimento { get; set; }
        public decimal? ValorOriginal { get; set; }
        public decimal? ValorEncargo { get; set; }
        public decimal? ValorDesconto { get; set; }
        /// <summary>
        /// As on the receipt, the total is stored and not computed from the other values.
        /// </summary>
        public decimal? ValorTotal { get; set; }
        public string ChequeCartao { get; set; }
        public string IdRedeControladora { get; set; }
        public string IdBandeiraTef { get; set; }
        public string NsuTef { get; set; }
        public DateTime? DataHoraTef { get; set; }
        public long IdCaixaRecebimento { get; set; }
        public long IdCaixaRecebimentoDoc { get; set; }
        #endregion

        public virtual LjvCaixaRecebimento IdCaixaRecebimentoNavigation { get; set; }
        public virtual LjvTefRede LxCodTefRedeNavigation { get; set; }
    }
}
