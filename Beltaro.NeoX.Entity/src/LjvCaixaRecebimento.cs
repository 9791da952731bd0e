/*
 * One receipt within a cash entry. It holds original, surcharge, discount and total values, an
 * optional customer, currency, card administrator and TEF network. It collects the order items,
 * documents and payments that belong to the receipt, each in its own table keyed by
 * IdCaixaRecebimento.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    public class LjvCaixaRecebimento
    {
        /// <summary>
        /// The three collections start empty, so callers can add items, documents and payments
        /// without a null check.
        /// </summary>
        public LjvCaixaRecebimento()
        {
            LjvAtendimentoItems = new HashSet<LjvAtendimentoItem>();
            LjvCaixaRecebimentoDocs = new HashSet<LjvCaixaRecebimentoDoc>();
            LjvCaixaRecebimentoPgtos = new HashSet<LjvCaixaRecebimentoPgto>();
        }

        #region Campos
        public int IdBeltaro { get; set; }
        public long? IdCrmPfj { get; set; }
        public short? IdMoedaIndicador { get; set; }
        public short? IdAdmCartao { get; set; }
        /// <summary>
        /// This is a string key: it references LjvTefRede through LxCodTefRedeNavigation, not
        /// through a numeric id.
        /// </summary>
        public string LxCodTefRede { get; set; }
        /// <summary>
        /// ValorTotal is stored as its own field and is not derived here from ValorOriginal,
        /// ValorEncargo and ValorDesconto. Code that changes one of them has to set the total
        /// itself.
        /// </summary>
        public decimal? ValorOriginal { get; set; }
        public decimal? ValorEncargo { get; set; }
        public decimal? ValorDesconto { get; set; }
        public decimal? ValorTotal { get; set; }
        public long IdCaixaLancamento { get; set; }
        public long IdCaixaRecebimento { get; set; }
        #endregion

        public virtual LjvAdmCartao IdAdmCartaoNavigation { get; set; }
        public virtual LjvCaixaLancamento IdCaixaLancamentoNavigation { get; set; }
        public virtual CrmPfj IdCrmPfjNavigation { get; set; }
        public virtual TcsMoedaIndicador IdMoedaIndicadorNavigation { get; set; }
        public virtual LjvTefRede LxCodTefRedeNavigation { get; set; }
    
        #pragma warning disable CS1591
        public virtual ICollection<LjvAtendimentoItem> LjvAtendimentoItems { get; set; }
        #pragma warning restore CS1591
    
        #pragma warning disable CS1591
        public virtual ICollection<LjvCaixaRecebimentoDoc> LjvCaixaRecebimentoDocs { get; set; }
        #pragma warning restore CS1591
    
        #pragma warning disable CS1591
        public virtual ICollection<LjvCaixaRecebimentoPgto> LjvCaixaRecebimentoPgtos { get; set; }
        #pragma warning restore CS1591
    }
}
