/*
 * Repository loading one KitProdutoCommand by codigoKitProduto, for the two integer ids it also
 * takes.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Commands;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface IKitProdutoRepository
    {
        Task<KitProdutoCommand> ObterKitProdutoAsync(string codigoKitProduto, int idBeltaro, int idMelravia);
    }
}
