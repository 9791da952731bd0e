/*
 * Carries only a product's merchandising classification: each level (group, subgroup, collection,
 * line, griffe, category, subcategory, type) comes as a code/description pair with the same
 * property names AddProdutoCommand uses, while the product itself is the string Produto rather
 * than CodArtigo.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands
{
    public class AddProdutoMercadologicoCommand
    {
        public int IdBeltaro { get; set; }
        public int IdMelraviaFiltro { get; set; }
        public string Produto { get; set; }
        public string GrupoProduto { get; set; }
        public string CodGrupoProduto { get; set; }
        public string SubgrupoProduto { get; set; }
        public string CodSubgrupoProduto { get; set; }
        public string Colecao { get; set; }
        public string DescColecao { get; set; }
        public string Linha { get; set; }
        public string CodLinha { get; set; }
        public string Griffe { get; set; }
        public string CodGriffe { get; set; }
        public string CodCategoria { get; set; }
        public string CategoriaProduto { get; set; }
        public string CodSubcategoria { get; set; }
        public string SubCategoria { get; set; }
        public string CodTipoProduto { get; set; }
        public string TipoProduto { get; set; }
    }
}
