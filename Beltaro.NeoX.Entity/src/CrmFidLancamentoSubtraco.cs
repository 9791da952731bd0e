/*
 * Links an entry that consumed points to the entry whose points it used, and records the amount
 * subtracted and a date.
 */
using System;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmFidLancamentoSubtraco
    {
        public int IdBeltaro { get; set; }
        public int IdFidLancamentoSubtracao { get; set; }
        public int IdFidLancamentoPonto { get; set; }
        public int PontosSubtraidos { get; set; }
        public DateTime DataAtual { get; set; }

        /// <summary>
        /// Both references point to CrmFidLancamento; each maps to one of the two subtraction
        /// collections on that class.
        /// </summary>
        public virtual CrmFidLancamento IdFidLancamentoPontoNavigation { get; set; } = null!;
        public virtual CrmFidLancamento IdFidLancamentoSubtracaoNavigation { get; set; } = null!;
    }
}
