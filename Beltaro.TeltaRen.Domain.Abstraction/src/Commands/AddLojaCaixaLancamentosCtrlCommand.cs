/*
 * Holds a control record for a store terminal's cash entries. DataFechamento and IdCaixaCtrl are
 * nullable and stay null until supplied, while DataAbertura defaults to DateTime.MinValue.
 */
using System;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddLojaCaixaLancamentosCtrlCommand
    {
        public string Terminal { get; set; } = null!;
        public string CodigoFilial { get; set; } = null!;
        public DateTime DataAbertura { get; set; }
        public DateTime? DataFechamento { get; set; }
        public string CaixaVendedor { get; set; } = null!;
        public string PeriodoFechamento { get; set; } = null!;
        public long? IdCaixaCtrl { get; set; }
    }
}
