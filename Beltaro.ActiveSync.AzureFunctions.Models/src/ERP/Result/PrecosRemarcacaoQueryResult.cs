/*
 * Carries a price table for re-pricing together with its items. The header holds table, currency,
 * store and activation data plus a batch id, and Itens holds the per-product prices. Each
 * PrecosRemarcacaoItemQueryResult identifies a product by code, color and size and carries four
 * gross and four net prices.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Result
{
    public class PrecosRemarcacaoQueryResult : RedeLojasBase
    {
        public string CodigoTabPreco { get; set; }
        public string Tabela { get; set; }
        public string Moeda { get; set; }
        public DateTime? DataDesativacao { get; set; }
        public string Obs { get; set; }
        public bool AtacadoVarejo { get; set; }
        public bool EnviaLojaVarejo { get; set; }
        public bool TabelaPrecoCusto { get; set; }
        public string Filial { get; set; }
        public string RedeLojas { get; set; }
        public int TipoSku { get; set; }
        public Guid IdLote { get; set; }
        public bool Inativo { get; set; }
        /// <summary>
        /// Initialized to an empty list, so a header with no items can be iterated without a null
        /// check unless something assigns null.
        /// </summary>
        public List<PrecosRemarcacaoItemQueryResult> Itens { get; set; } = new List<PrecosRemarcacaoItemQueryResult>();
    }

    public class PrecosRemarcacaoItemQueryResult
    {
        public string Produto { get; set; }
        public string CorProduto { get; set; }
        public int Tamanho { get; set; }
        public string Grade { get; set; }
        public string PonteiroPrecoTam { get; set; }
        public bool VariaPrecoTam { get; set; }
        public bool IndicaKit { get; set; }
        public bool IndicaArtigo { get; set; }
        /// <summary>
        /// Four price slots, each paired with the PrecoLiquido of the same number below.
        /// </summary>
        public decimal Preco1 { get; set; }
        public decimal Preco2 { get; set; }
        public decimal Preco3 { get; set; }
        public decimal Preco4 { get; set; }
        public decimal PrecoLiquido1 { get; set; }
        public decimal PrecoLiquido2 { get; set; }
        public decimal PrecoLiquido3 { get; set; }
        public decimal PrecoLiquido4 { get; set; }
    }
}
