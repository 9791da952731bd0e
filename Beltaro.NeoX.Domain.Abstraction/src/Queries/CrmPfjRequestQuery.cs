/*
 * A MediatR request for a CRM party by id, answered with a list of CrmPfjView.
 */
using Beltaro.NeoX.Domain.Abstraction.Models;
using MediatR;

namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class CrmPfjRequestQuery : IRequest<List<CrmPfjView>>
{
    public long IdCrmPfj { get; set; }
}
