/*
 * MediatR request answered with a list of Filial entities; Filial may stay null.
 */
using Beltaro.TeltaRen.Entity;
using MediatR;

namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetAllFilialQuery : IRequest<List<Filial>>
{
    public string? Filial {  get; set; }
}
