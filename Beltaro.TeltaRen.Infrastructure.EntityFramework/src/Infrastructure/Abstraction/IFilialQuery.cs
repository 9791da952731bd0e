/*
 * Query over Filial with four chainable filters, by codigo, descricao, cgcCpf or clifor, each
 * returning the query type so they combine.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IFilialQuery : IQuery<Filial>
    {
        IFilialQuery ById(string codigo);
        IFilialQuery ByDescricao(string descricao);
        IFilialQuery ByCgcCpf(string cgcCpf);
        IFilialQuery ByCliFor(string clifor);
    }
}
