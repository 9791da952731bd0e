/*
 * Query over CtbLxTipoOperacao with two chainable filters, by an integer cbLxTipoOperacao or by a
 * descTipoOperacao string.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ICtbLxTipoOperacaoQuery : IQuery<CtbLxTipoOperacao>
    {
        ICtbLxTipoOperacaoQuery ByCtbLxTipoOperacao(int cbLxTipoOperacao);
        ICtbLxTipoOperacaoQuery ByDescTipoOperacao(string descTipoOperacao);
    }
}
