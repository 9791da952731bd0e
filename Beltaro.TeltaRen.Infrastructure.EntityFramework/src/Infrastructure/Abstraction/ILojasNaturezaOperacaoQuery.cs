/*
 * Query over LojasNaturezaOperacao with three chainable filters: by descNaturezaOperacao, by one
 * naturezaOperacaoCodigo, or by a List of naturezaOperacaoCodigo values; each returns the query
 * type.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojasNaturezaOperacaoQuery : IQuery<LojasNaturezaOperacao>
    {
        ILojasNaturezaOperacaoQuery ByDescNaturezaOperacao(string descNaturezaOperacao);
        ILojasNaturezaOperacaoQuery ByNaturezaOperacaoCodigo(string naturezaOperacaoCodigo);
        ILojasNaturezaOperacaoQuery ByNaturezaOperacaoCodigoList(List<string> naturezaOperacaoCodigo);
    }
}
