/*
 * Maps an integer itemAtivo plus four nullable double amounts. An absent itemAtivo reads as 0, and
 * because the amounts are double, a decimal value such as 0.1 is stored as a binary approximation.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddAtivoPermanenteCommand
    {
        [JsonProperty("itemAtivo")]
        public int ItemAtivo { get; set; }

        [JsonProperty("valorAtivoICMS")]
        public double? ValorAtivoICMS { get; set; }

        [JsonProperty("valorAtivoICMSST")]
        public double? ValorAtivoICMSST { get; set; }

        [JsonProperty("valorAtivoICMSDIFAL")]
        public double? ValorAtivoICMSDIFAL { get; set; }

        [JsonProperty("valorAtivoICMSFrete")]
        public double? ValorAtivoICMSFrete { get; set; }
    }
}
