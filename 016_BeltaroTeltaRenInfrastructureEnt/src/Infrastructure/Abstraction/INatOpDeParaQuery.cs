using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface INatOpDeParaQuery : IQuery<NatOpDePara>
    {
        IQueryable<NatOpDePara> AsQueryable();
        INatOpDeParaQuery ByOperacaoFinalidade(int idOperacaofinalidade);
    }
}
