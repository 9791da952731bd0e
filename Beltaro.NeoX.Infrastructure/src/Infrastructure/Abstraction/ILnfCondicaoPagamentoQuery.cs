/*
 * Query contract over LnfCondicaoPagamento rows; each filter returns the query itself, so filters
 * by ExIdCondicaoPagamento and IdCondicaoPagamento can be chained.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILnfCondicaoPagamentoQuery : IQuery<LnfCondicaoPagamento>
    {
        ILnfCondicaoPagamentoQuery ByExIdCondicaoPagamento(int exIdCondicaoPagamento);
        ILnfCondicaoPagamentoQuery ByIdCondicaoPagamento(int idCondicaoPagamento);
    }
}
