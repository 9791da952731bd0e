/*
 * Query over LojasVarejo with two chainable filters, by codigoFilial or by filial, each returning
 * the query type.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojasVarejoQuery : IQuery<LojasVarejo>
    {
        ILojasVarejoQuery ByCodigoFilial(string codigoFilial);
        ILojasVarejoQuery ByFilial(string filial);
    }
}
