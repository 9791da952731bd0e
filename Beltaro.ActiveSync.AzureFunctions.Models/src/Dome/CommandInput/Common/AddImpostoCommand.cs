/*
 * Groups one nested object per tax under a single "imposto" value, and AddItemCommand and
 * AddItemDetalheCommand each hold one in their Imposto property. Every member is a reference, so a
 * tax left unset stays null and, under default serializer settings, is written as null rather than
 * as an empty object.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddImpostoCommand
    {
        [Newtonsoft.Json.JsonProperty("icms")]
        public AddIcmsCommand Icms { get; set; }

        [Newtonsoft.Json.JsonProperty("icmsst")]
        public AddIcmsstCommand Icmsst { get; set; }

        [Newtonsoft.Json.JsonProperty("ipi")]
        public AddIpiCommand Ipi { get; set; }

        [Newtonsoft.Json.JsonProperty("pis")]
        public AddPisCommand Pis { get; set; }

        [Newtonsoft.Json.JsonProperty("cofins")]
        public AddCofinsCommand Cofins { get; set; }

        [Newtonsoft.Json.JsonProperty("issqn")]
        public AddIssqnCommand Issqn { get; set; }

        [Newtonsoft.Json.JsonProperty("ii")]
        public AddIiCommand Ii { get; set; }

        [Newtonsoft.Json.JsonProperty("inss")]
        public AddInssCommand Inss { get; set; }
    }
}
