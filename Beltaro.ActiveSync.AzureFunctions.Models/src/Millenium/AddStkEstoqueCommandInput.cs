using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium
{
    /// <summary>
    /// Stock balances of one branch sent to the ERP.
    /// </summary>
    public class AddStkEstoqueCommandInput
    {
        public bool IndicaProdSemCadastro { get; set; }
        public bool IndicaIgnoraEmpenho { get; set; }
        public string codigoFilial { get; set; }
        public List<AddSaldosCommand> Saldos { get; set; }
    }
}
