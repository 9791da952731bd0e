using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    /// <summary>
    /// Sale payments, with no filters of its own.
    /// </summary>
    public class LojaVendaQuery(TeltaRenContext context) : Query<LojaVendaPgto>(context), ILojaVendaQuery
    {
    }
}
