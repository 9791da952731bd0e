/*
 * Holds one payment row, with its own key fields and a LojaNotaFiscal entity reference. No code
 * ties the keys to the referenced object.
 */
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddLojaNotaFiscalPagamentoCommand
    {
        /// <summary>
        /// Nullable, so an absent id is distinct from 0.
        /// </summary>
        public int? IdNfPagamento { get; set; }
        public string CodigoFilial { get; set; }
        public string NfNumero { get; set; }
        public string SerieNf { get; set; }
        /// <summary>
        /// A byte holds only 0 to 255.
        /// </summary>
        public byte Sequencial { get; set; }
        public string DenominacaoDocumento { get; set; }
        public DateTime DataMovimento { get; set; }
        public string MeioPagamento { get; set; }
        public decimal Valor { get; set; }
        public bool NotaCancelada { get; set; }
        public bool NfVendaCf { get; set; }
        /// <summary>
        /// Null until a caller assigns a byte array.
        /// </summary>
        public byte[] LxHash { get; set; }
        public virtual LojaNotaFiscal LojaNotaFiscal { get; set; }
    }
}
