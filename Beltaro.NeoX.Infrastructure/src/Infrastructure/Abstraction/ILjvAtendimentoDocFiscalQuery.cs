/*
 * Filters LjvAtendimentoDocFiscal by a nullable attendance id or document id and offers
 * WithAllJoins; all three return the interface for chaining.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILjvAtendimentoDocFiscalQuery : IQuery<LjvAtendimentoDocFiscal>
    {
        ILjvAtendimentoDocFiscalQuery ByAtendimento(long? id);
        ILjvAtendimentoDocFiscalQuery ByAtendimentoDocFiscal(long? id);
        ILjvAtendimentoDocFiscalQuery WithAllJoins();
    }
}
