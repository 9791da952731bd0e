/*
 * Query over Contagem with two chainable filters: by nomeContagem, and ByDataAjuste, which takes a
 * filial and a DateTime.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IContagemQuery : IQuery<Contagem>
    {
        IContagemQuery ByNomeContagem(string nomeContagem);
        IContagemQuery ByDataAjuste(string filial, DateTime emissao);
    }
}
