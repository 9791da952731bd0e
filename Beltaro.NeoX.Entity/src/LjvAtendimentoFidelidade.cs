/*
 * Links an LjvAtendimento to an LjvFidelidadePrograma through IdAtendimento and
 * IdFidelidadePrograma, storing a credit side and a debit side, each made of a time, Nsu text and
 * points.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_ATENDIMENTO_FIDELIDADE.
    /// </summary>
    public partial class LjvAtendimentoFidelidade
    {
        public long IdAtendimento { get; set; }
        public short IdFidelidadePrograma { get; set; }
        public DateTime? CreditoDataHora { get; set; }
        public string CreditoNsu { get; set; }
        /// <summary>
        /// Both points values are non-nullable, so a new instance starts with 0 on each side while
        /// both times stay null.
        /// </summary>
        public decimal CreditoPontos { get; set; }
        public DateTime? DebitoDataHora { get; set; }
        public string DebitoNsu { get; set; }
        public decimal DebitoPontos { get; set; }
        public int IdBeltaro { get; set; }
        public bool IndicaProcessado { get; set; }

        public virtual LjvAtendimento IdAtendimentoNavigation { get; set; }
        public virtual LjvFidelidadePrograma LjvFidelidadePrograma { get; set; }
    }
}
