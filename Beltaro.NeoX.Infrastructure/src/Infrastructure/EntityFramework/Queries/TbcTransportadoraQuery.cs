/*
 * Filters TbcTransportadora rows by the CnpjCpf of their related TbcPfj, going through the
 * navigation property.
 */
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class TbcTransportadoraQuery(NeoXContext context) : Query<TbcTransportadora>(context), ITbcTransportadoraQuery
{
    public ITbcTransportadoraQuery ByTbcPfjCnpjCpf(string cnpjCpf)
    {
        Queryable = Queryable.Where(w => w.TbcPfj.CnpjCpf == cnpjCpf);

        return this;
    }
}
