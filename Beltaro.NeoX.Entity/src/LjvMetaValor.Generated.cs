/*
 * Holds the figures of one LjvMetaPeriodo for a single date DataMeta and store IdLoja, including a
 * PorcValorData share. It lists the per-seller splits as LjvMetaVendedor rows in a collection the
 * constructor creates empty.
 */
namespace Beltaro.NeoX.Entity
{
    using System;
    using System.Collections.Generic;

    public partial class LjvMetaValor
    {
        public LjvMetaValor()
        {
            LjvMetaVendedors = new HashSet<LjvMetaVendedor>();
        }

        public int IdBeltaro { get; set; }

        public int IdMetaValor { get; set; }

        public int IdMetaPeriodo { get; set; }

        /// <summary>
        /// IdLoja is stored here as well as on the parent LjvMetaPeriodo, and nothing in this class
        /// keeps the two equal.
        /// </summary>
        public int IdLoja { get; set; }

        public DateTime DataMeta { get; set; }

        public decimal ValorTotal { get; set; }

        /// <summary>
        /// Volume and QtdeTicket are decimal here but int on LjvMetaPeriodo, so a single date can
        /// hold a fractional value such as 2.5.
        /// </summary>
        public decimal Volume { get; set; }

        public decimal QtdeTicket { get; set; }

        public decimal QtdeItemTicket { get; set; }

        public decimal ValorMedioTicket { get; set; }

        public decimal PorcReceitaFidelidade { get; set; }

        public decimal PorcResgateFidelidade { get; set; }

        public decimal PorcValorData { get; set; }

        public virtual LjvLoja IdLojaNavigation { get; set; } = null!;

        public virtual LjvMetaPeriodo IdMetaPeriodoNavigation { get; set; } = null!;

        public virtual ICollection<LjvMetaVendedor> LjvMetaVendedors { get; set; }
    }
}
