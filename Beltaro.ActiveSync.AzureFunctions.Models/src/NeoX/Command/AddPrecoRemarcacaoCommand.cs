/*
 * Wraps one AddPrecoRemarcacao header with its AddPrecoRemarcacaoItem lines; both start null.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class AddPrecoRemarcacaoCommand
    {
        public AddPrecoRemarcacao Remarcacao { get; set; }
        public List<AddPrecoRemarcacaoItem> Items { get; set; }
    }
}
