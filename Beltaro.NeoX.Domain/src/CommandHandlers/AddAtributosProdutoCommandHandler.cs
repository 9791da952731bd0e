/*
 * Turns a list of product attribute entries into stored attributes. Handle removes duplicate
 * entries and loads every attribute definition once. For each entry it resolves the definition by
 * description and finds or creates the attribute, creating the superior attribute first so its id
 * can be passed to the child. The definition list fetched at the start is the only state the
 * helpers share. A missing definition throws, which stops the loop at that entry.
 */
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    /// <summary>
    /// Registers the product attributes sent (group, subgroup, collection…): each one under the
    /// attribute definition named by Definicao, below its superior attribute when one is
    /// named. Attributes already stored are left as they are.
    /// </summary>
    public class AddAtributosProdutoCommandHandler(
        IProdutoTcsAtributoDefinicaoQuery produtoTcsAtributoDefinicaoQuery,
        IProdutoTcsAtributoQuery produtoTcsAtributoQuery) : ICommandHandler<AddProdutoAtributosCommand, bool>
    {
        private readonly IProdutoTcsAtributoDefinicaoQuery _produtoTcsAtributoDefinicaoQuery = produtoTcsAtributoDefinicaoQuery;
        private readonly IProdutoTcsAtributoQuery _produtoTcsAtributoQuery = produtoTcsAtributoQuery;

        public async Task<bool> Handle(AddProdutoAtributosCommand request, CancellationToken cancellationToken = default)
        {
            // A null or empty list counts as success, and nothing is queried.
            if (request.ProdutosDefinicaoAtributos is null || request.ProdutosDefinicaoAtributos.Count == 0)
                return true;

            // Entries that TcsAtributoDefinicaoComparer judges equal are processed once. Which
            // fields count is decided by that comparer.
            var definicoes = request.ProdutosDefinicaoAtributos.Distinct(new TcsAtributoDefinicaoComparer()).ToList();

            // Fetched once and untracked, so each definition lookup inside the loop is an
            // in-memory search rather than a query per entry.
            var atributosDefinicao = await _produtoTcsAtributoDefinicaoQuery.GetAllTcsAtributoDefinicao()
                .AsNoTracking()
                .ToListAsync(cancellationToken);

            foreach (var item in definicoes)
            {
                int? idAtributoSuperior = null;
                if (!string.IsNullOrWhiteSpace(item.DefinicaoSuperior))
                {
                    var definicaoSuperior = BuscaDefinicao(atributosDefinicao, item.DefinicaoSuperior);
                    // The superior gets DescAtributoSuperior as both its full and short
                    // description and has no superior of its own. If it already exists, the stored
                    // one is reused unchanged.
                    var superior = await BuscaOuCriaAtributo(item.IdBeltaro, definicaoSuperior, item.CodAtributoSuperior,
                        item.DescAtributoSuperior, item.DescAtributoSuperior, null);
                    idAtributoSuperior = superior.IdAtributo;
                }

                var definicao = BuscaDefinicao(atributosDefinicao, item.Definicao);
                // A missing short description falls back to the full one: with
                // DescAtributoResumido null and DescAtributo "Verão", both columns get "Verão".
                await BuscaOuCriaAtributo(item.IdBeltaro, definicao, item.CodAtributo, item.DescAtributo,
                    item.DescAtributoResumido ?? item.DescAtributo, idAtributoSuperior);
            }

            return true;
        }

        private static TcsAtributoDefinicao BuscaDefinicao(List<TcsAtributoDefinicao> atributosDefinicao, string descDefinicao)
        {
            // Both sides are trimmed but compared case-sensitively: "COR " matches a stored "
            // COR", while "Cor" does not. When nothing matches, an AppException ends the whole
            // request.
            return atributosDefinicao.FirstOrDefault(d => d.DescAtributoDefinicao.Trim() == descDefinicao.Trim())
                ?? throw new AppException($"Definição de atributo {descDefinicao} não encontrada.");
        }

        private async Task<TcsAtributo> BuscaOuCriaAtributo(int idBeltaro, TcsAtributoDefinicao definicao, string codAtributo,
            string descAtributo, string descAtributoResumido, int? idAtributoSuperior)
        {
            // The existing attribute is searched by code, definition id, IdBeltaro and superior
            // id. Only when that search returns null is a new one created, with its code trimmed.
            return await _produtoTcsAtributoQuery.FilterTcsAtributoByIdDefinicao(codAtributo, definicao.IdAtributoDefinicao, idBeltaro, idAtributoSuperior)
                ?? await _produtoTcsAtributoQuery.CreateAtributo(new TcsAtributo
                {
                    IdBeltaro = idBeltaro,
                    IdAtributoDefinicao = definicao.IdAtributoDefinicao,
                    IdAtributoSuperior = idAtributoSuperior,
                    CodAtributo = codAtributo.Trim(),
                    DescAtributo = descAtributo,
                    DescAtributoResumido = descAtributoResumido,
                    // Required columns of TCS_ATRIBUTO (see its map) that a product attribute leaves empty.
                    ValorFaixaInicial = string.Empty,
                    ValorFaixaFinal = string.Empty,
                    ValorPadrao = string.Empty
                });
        }
    }
}
