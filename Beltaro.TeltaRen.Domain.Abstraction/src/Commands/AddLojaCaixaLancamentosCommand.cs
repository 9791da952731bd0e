/*
 * Holds one cash entry for a store terminal: amounts in and out, cancellation details and an entry
 * identifier.
 */
using System;
namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddLojaCaixaLancamentosCommand
    {
        public string Terminal { get; set; } = null!;
        public string CodigoFilial { get; set; } = null!;
        public DateTime Data { get; set; }
        public DateTime? Digitacao { get; set; }
        public string CaixaVendedor { get; set; } = null!;
        public decimal EntradaCaixa { get; set; }
        public decimal SaidaCaixa { get; set; }
        public string Historico { get; set; } = null!;
        public string TipoLancamentoCaixa { get; set; } = null!;
        public decimal ValorCancelado { get; set; }
        public string PeriodoFechamento { get; set; } = null!;
        public short? MotivoCancelamento { get; set; }
        public DateTime? DataHoraCancelamento { get; set; }
        public string Coo { get; set; } = null!;
        public string IdEquipamento { get; set; } = null!;
        /// <summary>
        /// new long() is 0, the same as the default, so IdCaixaLancamento reads 0 until assigned.
        /// The decimal amounts above likewise start at 0.
        /// </summary>
        public long IdCaixaLancamento { get; set; } = new long();
    }
}
