/*
 * Nests a Rootobject for one price table; JsonProperty maps the JSON fields tabela and cod_tpreco
 * onto TabelaPreco and CodTabelaPreco.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.CommandOutput
{
    public class TabelaPrecoRequest
    {
        public class Rootobject
        {
            public int IdBeltaro { get; set; }
            public int IdMelravia { get; set; }
            /// <summary>
            /// Newtonsoft reads and writes this member under the name tabela.
            /// </summary>
            [JsonProperty("tabela")]
            public int TabelaPreco { get; set; }
            [JsonProperty("cod_tpreco")]
            public string CodTabelaPreco { get; set; }
            public string Descricao { get; set; }
        }
    }
}
