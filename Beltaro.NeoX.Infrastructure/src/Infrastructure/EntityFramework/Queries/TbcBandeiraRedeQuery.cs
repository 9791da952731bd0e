/*
 * Filters TbcBandeiraRede rows by their own id or by IdBeltaro, chaining each Where onto the
 * inherited Queryable.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;


namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class TbcBandeiraRedeQuery(NeoXContext context) : Query<TbcBandeiraRede>(context), ITbcBandeiraRedeQuery
{
    /// <summary>
    /// The id is nullable and is passed straight into the comparison without any check.
    /// </summary>
    public ITbcBandeiraRedeQuery ById(int? IdBandeiraRede)
    {
        Queryable = Queryable.Where(x => x.IdBandeiraRede == IdBandeiraRede);

        return this;
    }

    public ITbcBandeiraRedeQuery ByIdBeltaro(int IdBeltaro)
    {
        Queryable = Queryable.Where(i => i.IdBeltaro == IdBeltaro);
        return this;
    }
}
