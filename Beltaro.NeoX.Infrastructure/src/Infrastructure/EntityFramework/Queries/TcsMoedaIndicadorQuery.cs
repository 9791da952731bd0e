/*
 * Filters TcsMoedaIndicador rows by currency name or abbreviation and can sort them by id,
 * descending. Every method changes the shared Queryable and returns this, so filters and the
 * ordering can be chained.
 */
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class TcsMoedaIndicadorQuery(NeoXContext context) : Query<TcsMoedaIndicador>(context), ITcsMoedaIndicadorQuery
{
    public ITcsMoedaIndicadorQuery ByNomeMoeda(string NomeMoeda)
    {
        Queryable = Queryable.Where(x => x.NomeMoeda == NomeMoeda);

        return this;
    }

    public ITcsMoedaIndicadorQuery BySiglaMoedaIndicador(string siglaMoedaIndicador)
    {
        Queryable = Queryable.Where(x => x.SiglaMoedaIndicador == siglaMoedaIndicador);

        return this;
    }

    /// <summary>
    /// Sorts by IdMoedaIndicador from highest to lowest; for example, ids 3, 7, 5 come out as 7, 5,
    /// 3.
    /// </summary>
    public ITcsMoedaIndicadorQuery ByDescending()
    {
        Queryable = Queryable.OrderByDescending(x => x.IdMoedaIndicador);

        return this;
    }

   
}
