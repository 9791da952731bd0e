/*
 * Query over Fornecedor with chainable filters by cliFor or by cgcCpf, each returning the query
 * type.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IFornecedorQuery : IQuery<Fornecedor>
    {
        IFornecedorQuery ByCliFor(string cliFor);
        IFornecedorQuery ByCgcCpf(string cgcCpf);
    }
}
