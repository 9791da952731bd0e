/*
 * Chainable query over PrdTabelaPrecoIntegracao rows, filtered by a partner system code and a
 * price table code given together.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IPrdTabelaPrecoIntegracaoQuery : IQuery<PrdTabelaPrecoIntegracao>
    {
        IPrdTabelaPrecoIntegracaoQuery ByCodSistemaIntegracaoCodTabelaPreco(string codSistemaIntegracao, string codTabelaPreco);
    }
}
