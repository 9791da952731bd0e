/*
 * Here NfNumero is a long and ItemImpressao is a short, while fields with the same names are
 * strings in AddLojaNotaFiscalItemNveCommand. The long Id fields read 0 when omitted.
 */
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddLojaNotaFiscalReferenciadaItemCommand
    {
        public string CodigoFilial { get; set; }
        public long NfNumero { get; set; }
        public string SerieNf { get; set; }
        public short ItemImpressao { get; set; }
        public int TipoOrigem { get; set; }
        public long IdAtedimentoDevolucao { get; set; }
        public long IdNotaFiscalItemEntrada { get; set; }
        public string ChaveNfeRef { get; set; }
        public string ChaveacessoRef { get; set; }
    }
}
