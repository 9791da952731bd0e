/*
 * Records one cash-register entry for a store terminal: date, operator, incoming and outgoing
 * amounts, entry type and cancellation details, keyed by the long IdCaixaLancamento.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddLojaCaixaLancamentosCommand
    {
        public string Terminal { get; set; }
        public string CodigoFilial { get; set; }
        public DateTime Data { get; set; }
        public DateTime? Digitacao { get; set; }
        public string? CaixaVendedor { get; set; }
        /// <summary>
        /// EntradaCaixa and SaidaCaixa are separate non-nullable decimals, so an entry that moves
        /// money only one way carries 0 in the other.
        /// </summary>
        public decimal EntradaCaixa { get; set; }
        public decimal SaidaCaixa { get; set; }
        public string? Historico { get; set; }
        public string TipoLancamentoCaixa { get; set; }
        public decimal ValorCancelado { get; set; }
        public string? PeriodoFechamento { get; set; }
        public short? MotivoCancelamento { get; set; }
        public DateTime? DataHoraCancelamento { get; set; }
        /// <summary>
        /// Coo is a string here, while AddLjDocumentoECFCommand holds it as a nullable int.
        /// </summary>
        public string? Coo { get; set; }
        public string? IdEquipamento { get; set; }
        public long IdCaixaLancamento { get; set; }
    }
}
