/*
 * Wraps a list of product payloads under Input.produtos, giving the nested shape in which they are
 * serialized.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.CommandInput
{
    public class AddPrdProdutoCommandInput
    {
        public InputData Input { get; set; }

        public class InputData
        {
            public List<AddProdutoCommand> produtos { get; set; }

        }
    }
}
