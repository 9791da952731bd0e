/*
 * Reads TbcUnidadeMedida rows, either without a filter through ListAll or by exact unit symbol
 * through ByCodUnidade.
 */
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class TbcUnidadeMedidasQuery(NeoXContext context) : Query<TbcUnidadeMedida>(context), ITbcUnidadeMedidasQuery
{
    public ITbcUnidadeMedidasQuery ListAll()
    {
        return this;
    }

    /// <summary>
    /// The code argument is compared with SimboloUnidade.
    /// </summary>
    public ITbcUnidadeMedidasQuery ByCodUnidade(string codUnidade)
    {
        Queryable = Queryable.Where(w => w.SimboloUnidade == codUnidade);
        return this;
    }
}
