/*
 * Holds key fields next to a LojaNotaFiscalItem entity reference. Nothing here keeps the key
 * values and the referenced item consistent with each other.
 */
using Beltaro.TeltaRen.Entity;
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddLojaNotaFiscalItemNveCommand
    {
        public string CodigoFilial { get; set; }
        public string NfNumero { get; set; }
        public string SerieNf { get; set; }
        public string ItemImpressao { get; set; }
        public int? SubItemTamanho { get; set; }
        public string Nve { get; set; }
        public virtual LojaNotaFiscalItem LojaNotaFiscalItem { get; set; }
    }
}
