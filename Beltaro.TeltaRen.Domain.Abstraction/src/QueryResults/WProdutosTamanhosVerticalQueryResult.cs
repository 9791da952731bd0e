/*
 * Holds one row pairing a Grade and a string Tamanho with an integer Ordem.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class WProdutosTamanhosVerticalQueryResult
    {
        public string Grade { get; set; }

        public string Tamanho { get; set; }

        public int Ordem { get; set; }
    }
}
