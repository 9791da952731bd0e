using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class TbcFilialQuery(NeoXContext context) : Query<TbcFilial>(context), ITbcFilialQuery
{
    public ITbcFilialQuery ByIdPfj(int idPfj)
    {
        // Matches IdFilialPfj, not a separate branch key.
        Queryable = Queryable.Where(i => i.IdFilialPfj == idPfj);
        return this;
    }
    public ITbcFilialQuery ByTbcPfjCnpjCpf(string cnpjCpf)
    {
        // Filters through the TbcFilialPfj navigation, which EF Core translates into a join.
        Queryable = Queryable.Where(w => w.TbcFilialPfj.CnpjCpf == cnpjCpf);

        return this;
    }
    /// <summary>
    /// Branch codes are compared together with IdBeltaro, so the same code can exist under another
    /// IdBeltaro.
    /// </summary>
    public ITbcFilialQuery ByCodFilial(string codFilial, int idBeltaro)
    {
        Queryable = Queryable.Where(w => w.CodigoFilial == codFilial  && w.IdBeltaro == idBeltaro);
        
        return this;
    }
}
