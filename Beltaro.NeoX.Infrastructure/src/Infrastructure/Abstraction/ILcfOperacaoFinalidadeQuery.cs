/*
 * Filters LcfOperacaoFinalidade by its int id, returning the interface so further calls can chain.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILcfOperacaoFinalidadeQuery : IQuery<LcfOperacaoFinalidade>
    {
        ILcfOperacaoFinalidadeQuery ByIdOperacaoFinalidade(int idOperacaoFinalidade);
    }
}
