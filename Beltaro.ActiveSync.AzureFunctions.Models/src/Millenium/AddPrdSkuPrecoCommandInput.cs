using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium
{
    /// <summary>
    /// Prices of one SKU for the ERP price tables: Tabela1 holds the sale price table, Tabela2 the regular one.
    /// </summary>
    public class AddPrdSkuPrecoCommandInput
    {
        public bool IgnoraSemCadastro { get; set; }
        public int? Tabela1 { get; set; }
        public int? Tabela2 { get; set; }
        public int? Vitrine { get; set; }
        public List<AddPrecoCommand> Precos { get; set; }
    }
}
