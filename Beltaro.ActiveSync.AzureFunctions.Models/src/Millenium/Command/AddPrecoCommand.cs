namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command
{
    /// <summary>
    /// One price line: Preco1 is the sale price, Preco2 the regular price, valid between the two dates.
    /// </summary>
    public class AddPrecoCommand
    {
        public string Barra { get; set; }
        public string CodProduto { get; set; }
        public float? Preco1 { get; set; }
        public float? Preco2 { get; set; }
        public DateTime? ValidadeInicial { get; set; }
        public DateTime ValidadeFinal { get; set; }
    }
}
