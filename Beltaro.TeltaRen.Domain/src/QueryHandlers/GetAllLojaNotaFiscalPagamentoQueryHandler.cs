/*
 * Lists LojaNotaFiscalPagamento rows that match a single payment id, read through
 * ILojaNotaFiscalPagamentoQuery and EF Core.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetAllLojaNotaFiscalPagamentoQueryHandler : IQueryHandler<GetAllLojaNotaFiscalPagamentoQuery, List<LojaNotaFiscalPagamento>>
{
    private readonly ILojaNotaFiscalPagamentoQuery _query;

    public GetAllLojaNotaFiscalPagamentoQueryHandler(ILojaNotaFiscalPagamentoQuery query)
    {
        _query = query;
    }

    /// <summary>
    /// IdNfPagamento is nullable and read with .Value, so an absent id throws
    /// InvalidOperationException synchronously, before any query runs. Unlike the other note
    /// handlers, this lookup uses only that id.
    /// </summary>
    public Task<List<LojaNotaFiscalPagamento>> Handle(GetAllLojaNotaFiscalPagamentoQuery request, CancellationToken cancellationToken = default)
    {
        return _query
        .ByPkNf(request.IdNfPagamento.Value)
        .AsQueryable()
        .ToListAsync(cancellationToken);
    }
}
