/*
 * Holds a price table both as an int (TabelaPreco) and as a string code, with a description.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands
{
    public class AddTabelaPrecoCommand
    {
        public int TabelaPreco { get; set; }
        public string CodTabelaPreco { get; set; }
        public int IdBeltaro { get; set; }
        public int IdMelravia { get; set; }
        public string Descricao { get; set; }
    }
}
