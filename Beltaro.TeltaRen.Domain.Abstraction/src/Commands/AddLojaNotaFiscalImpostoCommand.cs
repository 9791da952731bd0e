/*
 * Holds one tax amount. NomeImpostoSefaz starts as an empty string instead of null, and the three
 * decimals default to zero.
 */
using Beltaro.TeltaRen.Entity;
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddLojaNotaFiscalImpostoCommand
    {
        public string NomeImpostoSefaz { get; set; } = string.Empty;
        public decimal TaxaImposto { get; set; }
        public decimal ValorImposto { get; set; }
        public decimal BaseImposto { get; set; }
    }
}
