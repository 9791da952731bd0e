/*
 * Looks up one retail customer by CodigoCliente within the IdBeltaro and IdMelravia window through
 * the Dapper repository, and turns a missing customer into an application error instead of a null
 * result.
 */
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Dapper.IRepository;
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetClientesVarejoHandler : IQueryHandler<GetClientesVarejoByCodigoQuery, ClientesVarejoQueryResult>
{
    private readonly IClientesVarejoRepository _query;
    public GetClientesVarejoHandler(IClientesVarejoRepository query)
    {
        _query = query;
    }

    public async Task<ClientesVarejoQueryResult> Handle(GetClientesVarejoByCodigoQuery request, CancellationToken cancellationToken = default)
    {
        var clientesVarejo = await _query.ObterClientesVarejoAsync(request.CodigoCliente, request.IdBeltaro, request.IdMelravia);

        // A null result throws AppException("Cliente não encontrado."), so callers always receive
        // a populated ClientesVarejoQueryResult or an exception.
        if (clientesVarejo == null) 
        {
            throw new AppException("Cliente não encontrado.");
        }

        System.ArgumentNullException.ThrowIfNull(clientesVarejo, nameof(clientesVarejo));

        return clientesVarejo;
    }
}
