/*
 * MediatR request carrying a ChaveNfe string, answered with a List of RepositorioNfeXml.
 */
using Beltaro.TeltaRen.Entity;
using MediatR;

namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetAllRepositorioNfeXmlQuery : IRequest<List<RepositorioNfeXml>>
{
    public string ChaveNfe { get; set; }
}
