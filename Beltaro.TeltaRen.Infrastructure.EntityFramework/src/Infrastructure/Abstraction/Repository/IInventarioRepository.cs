/*
 * Runs the inventory adjustment for one nomeContagem; the implementation executes a stored
 * procedure.
 */
namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface IInventarioRepository
    {
        Task AjusteInventario(string nomeContagem);
    }
}
