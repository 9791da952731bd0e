/*
 * Chainable query over branches (TbcFilial), filtered by party id, by the party's CNPJ/CPF, or by
 * branch code scoped to a Beltaro id.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ITbcFilialQuery : IQuery<TbcFilial>
    {
        ITbcFilialQuery ByIdPfj(int idPfj);
        ITbcFilialQuery ByTbcPfjCnpjCpf(string cnpjCpf);
        ITbcFilialQuery ByCodFilial(string codFilial, int idBeltaro);
    }
}
