/*
 * Aggregates ICMS data for an entry: base and amount totals, destination and origin shares, two
 * situation-table codes, rate and reduction values, and the base split into taxed, exempt and
 * other parts. Five nested sub-commands cover fixed assets, DIFAL, Simples Nacional credit, relief
 * and deferral. Every scalar is nullable, and each nested object stays null when its key is
 * absent.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddIcmsCommand
    {
        [JsonProperty("valorBaseICMS")]
        public double? ValorBaseICMS { get; set; }

        [JsonProperty("valorICMS")]
        public double? ValorICMS { get; set; }

        [JsonProperty("valorBaseICMSReduzido")]
        public double? ValorBaseICMSReduzido { get; set; }

        [JsonProperty("valorFCPUFDestino")]
        public double? ValorFCPUFDestino { get; set; }

        [JsonProperty("valorICMSUFDestino")]
        public double? ValorICMSUFDestino { get; set; }

        [JsonProperty("valorICMSUFRemetente")]
        public double? ValorICMSUFRemetente { get; set; }

        /// <summary>
        /// The situation code is split into two ints, TabA and TabB, which are sent as separate
        /// JSON keys rather than one combined string.
        /// </summary>
        [JsonProperty("situacaoTributariaICMSTabA")]
        public int? SituacaoTributariaICMSTabA { get; set; }

        [JsonProperty("situacaoTributariaICMSTabB")]
        public int? SituacaoTributariaICMSTabB { get; set; }

        [JsonProperty("baseCalculoICMS")]
        public double? BaseCalculoICMS { get; set; }

        [JsonProperty("aliquotaICMS")]
        public double? AliquotaICMS { get; set; }

        [JsonProperty("aliquotaReducaoICMS")]
        public double? AliquotaReducaoICMS { get; set; }

        [JsonProperty("valorReduzidoICMS")]
        public double? ValorReduzidoICMS { get; set; }

        /// <summary>
        /// Nothing here checks that the taxed, exempt and other bases add up to any total; each
        /// value is stored as received.
        /// </summary>
        [JsonProperty("valorBaseTributadoICMS")]
        public double? ValorBaseTributadoICMS { get; set; }

        [JsonProperty("valorBaseIsentoICMS")]
        public double? ValorBaseIsentoICMS { get; set; }

        [JsonProperty("valorBaseOutrosICMS")]
        public double? ValorBaseOutrosICMS { get; set; }

        [JsonProperty("ativoPermanente")]
        public AddAtivoPermanenteCommand AtivoPermanente { get; set; }

        [JsonProperty("difal")]
        public AddDifalCommand Difal { get; set; }

        [JsonProperty("creditoSimplesNacional")]
        public AddCreditoSimplesNacionalCommand CreditoSimplesNacional { get; set; }

        [JsonProperty("desonerado")]
        public AddDesoneradoCommand Desonerado { get; set; }

        [JsonProperty("diferido")]
        public AddDiferidoCommand Diferido { get; set; }
    }
}
