/*
 * Query over CadastroCliFor with chainable filters by nomeClifor or by codClifor, each returning
 * the query type.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ICadastroCliForQuery : IQuery<CadastroCliFor>
    {
        ICadastroCliForQuery ByNomeClifor(string nomeClifor);
        ICadastroCliForQuery ByCodClifor(string codClifor);
    }
}
