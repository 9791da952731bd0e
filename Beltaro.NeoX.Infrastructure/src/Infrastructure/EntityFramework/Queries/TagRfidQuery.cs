/*
 * Exposes PrdSkuEpc rows through the inherited Query base with no filters.
 */
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class TagRfidQuery(NeoXContext context) : Query<PrdSkuEpc>(context), ITagRfidQuery
{
}
