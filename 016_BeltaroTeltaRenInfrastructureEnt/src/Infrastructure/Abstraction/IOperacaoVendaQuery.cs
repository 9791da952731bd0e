using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IOperacaoVendaQuery : IQuery<LjvOperacaoVendum>
    {
        IQueryable<LjvOperacaoVendum> AsQueryable();
        IOperacaoVendaQuery GetByCodOperacao(string codOperacao);
    }
}
