/*
 * Holds one period of a LjvMetaCenario for store IdLoja. It holds a generation date range, seven
 * RateioD values, totals for value, volume, tickets and items per ticket, two loyalty percentages,
 * an optional processing date and a flag. Its LjvMetaValor rows sit in a child collection that the
 * constructor creates empty.
 */
namespace Beltaro.NeoX.Entity
{
    using System;
    using System.Collections.Generic;

    public partial class LjvMetaPeriodo
    {
        public LjvMetaPeriodo()
        {
            LjvMetaValors = new HashSet<LjvMetaValor>();
        }

        public int IdBeltaro { get; set; }

        public int IdMetaPeriodo { get; set; }

        public int IdMetaCenario { get; set; }

        public int IdLoja { get; set; }

        public string DescMetaPeriodo { get; set; } = null!;

        /// <summary>
        /// RateioD1 to RateioD7 are seven separate ints. Nothing here limits their range or makes
        /// them add up to any total.
        /// </summary>
        public int RateioD1 { get; set; }

        public int RateioD2 { get; set; }

        public int RateioD3 { get; set; }

        public int RateioD4 { get; set; }

        public int RateioD5 { get; set; }

        public int RateioD6 { get; set; }

        public int RateioD7 { get; set; }

        /// <summary>
        /// Nothing here keeps DataGeracaoInicial at or before DataGeracaoFinal.
        /// </summary>
        public DateTime DataGeracaoInicial { get; set; }

        public DateTime DataGeracaoFinal { get; set; }

        public decimal ValorTotal { get; set; }

        /// <summary>
        /// Volume and QtdeTicket are int here but decimal in LjvMetaValor. Moving a LjvMetaValor
        /// figure into them therefore needs an explicit cast, which truncates toward zero: 12.9m
        /// becomes 12.
        /// </summary>
        public int Volume { get; set; }

        public int QtdeTicket { get; set; }

        public decimal QtdeItemTicket { get; set; }

        public decimal ValorMedioTicket { get; set; }

        public decimal PorcReceitaFidelidade { get; set; }

        public decimal PorcResgateFidelidade { get; set; }

        public DateTime? DataProcessamento { get; set; }

        public bool IndicaNaoDistribuir { get; set; }

        public virtual LjvLoja IdLojaNavigation { get; set; } = null!;

        public virtual LjvMetaCenario IdMetaCenarioNavigation { get; set; } = null!;

        public virtual ICollection<LjvMetaValor> LjvMetaValors { get; set; }
    }
}
