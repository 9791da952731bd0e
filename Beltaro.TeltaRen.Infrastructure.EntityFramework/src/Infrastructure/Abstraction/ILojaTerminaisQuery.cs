/*
 * Query over LojaTerminai with one chainable filter that matches both a codigoLoja and a terminal
 * string.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojaTerminaisQuery : IQuery<LojaTerminai>
    {
        ILojaTerminaisQuery ByCodigoLojaAndTerminal(string codigoLoja, string terminal);
    }
}
