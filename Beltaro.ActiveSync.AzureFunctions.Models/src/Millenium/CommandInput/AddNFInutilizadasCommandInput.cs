/*
 * Wraps, under an Input property, one invoice number range from NfInicial to NfFinal in a document
 * series, with its time, status and ids.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.CommandInput
{
    public class AddNFInutilizadasCommandInput
    {
        public InputData Input { get; set; }

        public class InputData
        {
            public int IdBeltaro { get; set; }
            public int IdMelravia { get; set; }
            public DateTime DataHoraInutilizacao { get; set; }
            /// <summary>
            /// Protocol, justification and error are nullable, so an entry without them is allowed.
            /// </summary>
            public string? ProtocoloInutilizacao { get; set; }
            public int NfFinal { get; set; }
            public int NfInicial { get; set; }
            public int IdDocSerie { get; set; }
            public byte LxStatusInutilizacao { get; set; }
            public string? Justificativa { get; set; }
            public string? Erro { get; set; }
        }
    }
}
