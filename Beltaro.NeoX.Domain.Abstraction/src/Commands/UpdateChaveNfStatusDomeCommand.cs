/*
 * Carries a returned status and key string with three ids, for incoming note, outgoing note and
 * fiscal-document attendance, plus IdBeltaro.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands
{
    public class UpdateChaveNfStatusDomeCommand
    {
        public int IdNotaFiscalEntrada { get; set; }
        public int IdNotaFiscalSaida { get; set; }
        public int IdAtendimentoDocFiscal { get; set; }
        public int IdBeltaro { get; set; }
        public string StatusRetorno { get; set; }
        public string ChaveStatus { get; set; }
    }
}
