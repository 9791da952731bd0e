namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    /// <summary>
    /// Store a customer belongs to.
    /// </summary>
    public class AddCodLojaCommand
    {
        public string CodLoja { get; set; }
        public string DescLoja { get; set; }
    }
}
