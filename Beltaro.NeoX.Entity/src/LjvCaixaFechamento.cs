/*
 * One closing line of a cash session, per payment type and currency, with a declared amount and a
 * calculated amount. The payment type and the currency are both optional.
 */
namespace Beltaro.NeoX.Entity
{
    public class LjvCaixaFechamento
    {
        #region Campos
        public int IdBeltaro { get; set; }
        public byte? LxIdTipoPgto { get; set; }
        public short? IdMoedaIndicador { get; set; }
        /// <summary>
        /// Both amounts are nullable and stored side by side; the class does not compute or compare
        /// them.
        /// </summary>
        public decimal? ValorFechamento { get; set; }
        public decimal? ValorCalculado { get; set; }
        public long IdCaixaCtrl { get; set; }
        public long IdCaixaFechamento { get; set; }
        #endregion

        public virtual LjvCaixaCtrl IdCaixaCtrlNavigation { get; set; }
        public virtual TcsMoedaIndicador IdMoedaIndicadorNavigation { get; set; }
        public virtual LjvTipoPgto LxIdTipoPgtoNavigation { get; set; }
    }
}
