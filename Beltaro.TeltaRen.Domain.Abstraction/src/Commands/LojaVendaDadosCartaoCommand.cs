/*
 * Four string auto-properties with no defaults or checks. DataExpiracaoCartao is text, so no date
 * parsing or validation happens here.
 */
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class LojaVendaDadosCartaoCommand
    {
        public string NumeroInicialCartao { get; set; }
        public string NumeroFinalCartao { get; set; }
        public string TitularCartao { get; set; }
        public string DataExpiracaoCartao { get; set; }
    }
}
