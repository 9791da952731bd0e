/*
 * Holds a flat row of product classification columns. Each ColumnAttribute names the source column
 * for mappers that read it. The property names match the same members of ProdutoQueryResult. Here,
 * however, every property carries a Column attribute, including DescColecao, CategoriaProduto,
 * SubCategoria and TipoProduto, which ProdutoQueryResult leaves unattributed.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class ProdutoMercadologicoQueryResult
    {
        [Column("IdBeltaro")]
        public int IdBeltaro { get; set; }

        [Column("IdMelraviaFiltro")]
        public int IdMelraviaFiltro { get; set; }

        [Column("Produto")]
        public string Produto { get; set; }

        [Column("GrupoProduto")]
        public string GrupoProduto { get; set; }

        /// <summary>
        /// Column and property names differ here and on the subgroup, line and griffe codes, so
        /// renaming a property is harmless but the Column string must keep matching the source.
        /// </summary>
        [Column("CodigoGrupoProduto")]
        public string CodGrupoProduto { get; set; }

        [Column("SubgrupoProduto")]
        public string SubgrupoProduto { get; set; }

        [Column("CodigoSubGrupo")]
        public string CodSubgrupoProduto { get; set; }

        [Column("Colecao")]
        public string Colecao { get; set; }

        [Column("DescColecao")]
        public string DescColecao { get; set; }

        [Column("Linha")]
        public string Linha { get; set; }

        /// <summary>
        /// The column names codigoLinha and codigoGrife start in lower case, unlike their
        /// neighbours.
        /// </summary>
        [Column("codigoLinha")]
        public string CodLinha { get; set; }

        [Column("Griffe")]
        public string Griffe { get; set; }

        [Column("codigoGrife")]
        public string CodGriffe { get; set; }

        [Column("CodCategoria")]
        public string CodCategoria { get; set; }

        [Column("CategoriaProduto")]
        public string CategoriaProduto { get; set; }

        [Column("CodSubcategoria")]
        public string CodSubcategoria { get; set; }

        [Column("SubCategoria")]
        public string SubCategoria { get; set; }

        [Column("CodTipoProduto")]
        public string CodTipoProduto { get; set; }

        [Column("TipoProduto")]
        public string TipoProduto { get; set; }
    }
}
