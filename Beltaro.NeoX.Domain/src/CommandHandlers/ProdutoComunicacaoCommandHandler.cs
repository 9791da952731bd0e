/*
 * Defines value equality for ProdutoDefinicao over six fields, for use with hash-based collections
 * or LINQ calls that take a comparer, and a holder that keeps definitions in twelve separate
 * lists.
 */
using Beltaro.NeoX.Domain.Abstraction.Commands;
using System.Collections.Generic;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public class TcsAtributoDefinicaoComparer : IEqualityComparer<ProdutoDefinicao>
    {
        public bool Equals(ProdutoDefinicao x, ProdutoDefinicao y)
        {
            if (ReferenceEquals(x, y)) return true;
            // Two nulls already returned true through ReferenceEquals, so here exactly one side is
            // null.
            if (x is null || y is null) return false;
            // All six fields must match, so a different description makes two definitions unequal
            // even when their codes agree.
            return x.Definicao == y.Definicao &&
                   x.DefinicaoSuperior == y.DefinicaoSuperior &&
                   x.CodAtributoSuperior == y.CodAtributoSuperior &&
                   x.CodAtributo == y.CodAtributo &&
                   x.DescAtributo == y.DescAtributo &&
                   x.DescAtributoSuperior == y.DescAtributoSuperior;
        }

        public int GetHashCode(ProdutoDefinicao obj)
        {
            if (obj is null) return 0;
            // XORs the six field hashes, with null counting as 0; it uses the same fields as
            // Equals, so equal objects hash alike, though two fields with identical values cancel
            // out to 0.
            return (obj.Definicao?.GetHashCode() ?? 0) ^
                   (obj.DefinicaoSuperior?.GetHashCode() ?? 0) ^
                   (obj.CodAtributoSuperior?.GetHashCode() ?? 0) ^
                   (obj.CodAtributo?.GetHashCode() ?? 0) ^
                   (obj.DescAtributo?.GetHashCode() ?? 0) ^
                   (obj.DescAtributoSuperior?.GetHashCode() ?? 0);
        }
    }

    public class DefinicoesAgrupadas
    {
        /// <summary>
        /// Every list starts empty rather than null, so callers can add to it directly unless a
        /// setter assigns null.
        /// </summary>
        public List<ProdutoDefinicao> Grupo { get; set; } = new();
        public List<ProdutoDefinicao> Subgrupo { get; set; } = new();
        public List<ProdutoDefinicao> Categoria { get; set; } = new();
        public List<ProdutoDefinicao> Subcategoria { get; set; } = new();
        public List<ProdutoDefinicao> Tipo { get; set; } = new();
        public List<ProdutoDefinicao> Colecao { get; set; } = new();
        public List<ProdutoDefinicao> StatusProduto { get; set; } = new();
        public List<ProdutoDefinicao> BandeiraRede { get; set; } = new();
        public List<ProdutoDefinicao> Linha { get; set; } = new();
        public List<ProdutoDefinicao> Griffe { get; set; } = new();
        public List<ProdutoDefinicao> UnidadeMedida { get; set; } = new();
        public List<ProdutoDefinicao> Grade { get; set; } = new();
    }
}
