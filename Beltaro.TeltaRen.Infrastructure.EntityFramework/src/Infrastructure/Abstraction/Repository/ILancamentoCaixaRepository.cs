/*
 * Contract with no members, so nothing is callable through it.
 */
namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface ILancamentoCaixaRepository
    {
    }
}
