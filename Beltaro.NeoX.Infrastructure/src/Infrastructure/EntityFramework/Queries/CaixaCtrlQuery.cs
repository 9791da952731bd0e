/*
 * Exposes LjvCaixaCtrl rows as a query by handing the NeoXContext to the base Query<LjvCaixaCtrl>,
 * and adds no filters of its own.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class CaixaCtrlQuery : Query<LjvCaixaCtrl>, ILjvCaixaCtrlQuery
    {
        /// <summary>
        /// Holds the same context that the constructor passes to the base class.
        /// </summary>
        private readonly NeoXContext _Context;
        public CaixaCtrlQuery(NeoXContext context) : base(context)
        {
            _Context = context;
        }
    }
}
