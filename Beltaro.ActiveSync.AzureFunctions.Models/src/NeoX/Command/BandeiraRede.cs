namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    /// <summary>
    /// Store network of a product; same members as ProdutoBandeiraRede, so the two map by name.
    /// </summary>
    public class BandeiraRede
    {
        public string RedeLoja { get; set; }
        public string DescRedeLoja { get; set; }
    }
}
