/*
 * One cash register entry: ids, terminal, branch, store and seller codes, a nullable time and
 * amount, history text, and flags for outflow and cancellation. It also carries an external
 * integration id, a nullable cancellation time, a nullable Coo counter, a serial number and a long
 * period.
 */
using System;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvCaixaLancamentoView
    {
        public long IdCaixaLancamento { get; set; }
        public int IdBeltaro { get; set; }
        public int IdMelravia { get; set; }
        public string CodTerminal { get; set; }
        public string CodigoFilial { get; set; }
        public string CodLoja { get; set; }
        public string CodVendedor { get; set; }
        public DateTime? DataHoraLancamento { get; set; }
        public decimal? Valor { get; set; }
        public string Historico { get; set; }
        /// <summary>
        /// IndicaSaida and Cancelado are plain bools, so an unset value reads false.
        /// </summary>
        public bool IndicaSaida { get; set; }
        public bool Cancelado { get; set; }
        public string IdIntegracaoExterno { get; set; }
        public DateTime? DataHoraCancelamento { get; set; }
        public int? Coo { get; set; }
        public string NumeroSerie { get; set; }
        public long Periodo { get; set; }
    }
}
