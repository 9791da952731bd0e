/*
 * Filters LjvOperacaoVenda by operation code, IdBandeiraRede or an IdMelravia filter value, each
 * call returning the interface for chaining.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILjvOperacaoVendaQuery : IQuery<LjvOperacaoVenda>
    {
        ILjvOperacaoVendaQuery ByCodOperacao(string codOperacao);
        ILjvOperacaoVendaQuery BydIdBandeiraRede(int idBandeiraRede);
        ILjvOperacaoVendaQuery ByIdMelraviaFiltroOrNull(int idMelraviaFiltro);
    }
}
