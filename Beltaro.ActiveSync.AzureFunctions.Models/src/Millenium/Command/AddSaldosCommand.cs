namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command
{
    /// <summary>
    /// Balance of one barcode at one location, the quantity as text.
    /// </summary>
    public class AddSaldosCommand
    {
        public string barra { get; set; }
        public string Quantidade { get; set; }
        public string Local { get; set; }
    }
}
