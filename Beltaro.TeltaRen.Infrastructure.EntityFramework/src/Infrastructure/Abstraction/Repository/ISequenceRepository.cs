/*
 * Returns a new sequence value, as a string, for a tabelaColuna key.
 */
namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface ISequenceRepository
    {
        Task<string> GetNewSequence(string tabelaColuna);
    }
}
