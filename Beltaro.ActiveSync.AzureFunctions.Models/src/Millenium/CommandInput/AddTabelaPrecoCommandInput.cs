/*
 * Wraps one price table, with numeric id, code and description, together with IdBeltaro and
 * IdMelravia, under an Input property.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.CommandInput
{
    public class AddTabelaPrecoCommandInput
    {
        public InputData Input { get; set; }

        public class InputData
        {
            public int IdBeltaro { get; set; }
            public int IdMelravia { get; set; }
            public int TabelaPreco { get; set; }
            public string CodTabelaPreco { get; set; }
            public string Descricao { get; set; }
        }
    }
}
