/*
 * Plain settable record of five strings and a non-nullable int Estoque, which reads 0 when unset.
 */
#nullable disable
namespace Beltaro.TeltaRen.Entity
{
    public class EstoqueProdutoSaldo
    {
        public string Filial { get; set; }
        public string CodigoBarra { get; set; }
        public string Produto { get; set; }
        public string Cor { get; set; }
        public string Tamanho { get; set; }
        public int Estoque { get; set; }
    }
}
