/*
 * Cash-entry type row with a code, description, movement indicator, inactive flag, and a
 * non-nullable IdBeltaro that reads 0 when unset.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class LojaCaixaTipoQueryResult
    {
        public string TipoLancamentoCaixa { get; set; }
        public string DescLancCaixa { get; set; }
        public string IndicadorMovCaixa { get; set; }
        public bool Inativo { get; set; }
        public int IdBeltaro { get; set; }
    }
}
