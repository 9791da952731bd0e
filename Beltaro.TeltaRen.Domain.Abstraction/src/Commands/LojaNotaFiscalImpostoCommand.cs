/*
 * One entry of LojaNotaFiscalItemCommand.LojaNotaFiscalImpostos; NomeImpostoSefaz starts as an
 * empty string and is never null unless assigned.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class LojaNotaFiscalImpostoCommand
    {
        public decimal TaxaImposto { get; set; }
        public decimal ValorImposto { get; set; }
        public decimal BaseImposto { get; set; }
        public string NomeImpostoSefaz { get; set; } = string.Empty;
    }
}
