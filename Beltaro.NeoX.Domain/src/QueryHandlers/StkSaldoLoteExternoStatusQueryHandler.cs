/*
 * Looks up a store by the exact requested code, then loads the external lot balance header for the
 * client id, store and external lot, and maps it to a view carrying the store code. Unlike the
 * item handler, it has no status check and returns no items. When either lookup finds nothing, an
 * AppException is raised.
 */
using AutoMapper;

using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models.Estoque;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Infrastructure.Abstraction;

using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers;

public class StkSaldoLoteExternoStatusQueryHandler(IMapper mapper,
    IStkSaldoLoteExternoQuery query,
    ILjvLojaQuery lojaQuery) : IQueryHandler<StkSaldoLoteExternoStatusRequestQuery, StkSaldoLoteExternoView>
{
    private readonly IMapper _mapper = mapper;
    private readonly IStkSaldoLoteExternoQuery _stkSaldoLoteExternoQuery = query;
    private readonly ILjvLojaQuery _lojaQuery = lojaQuery;

    public async Task<StkSaldoLoteExternoView> Handle(StkSaldoLoteExternoStatusRequestQuery request, CancellationToken cancellationToken = default)
    {
        // The property pattern on a non-null result yields the id; null raises the store-not-found
        // error. The match is exact on the store code.
        int idLoja = await _lojaQuery.AsQueryable()
            .AsNoTracking()
            .Select(x => new { x.CodLoja, x.IdLoja })
            .FirstOrDefaultAsync(x => x.CodLoja == request.CodLoja, cancellationToken)
            is { } loja
            ? loja.IdLoja
            : throw new AppException("Código da Loja não encontrado!");
        
        // This is the same header lookup as the item handler's, keyed on the resolved store id,
        // and only the first match is used.
        var saldoExterno = await _stkSaldoLoteExternoQuery.GetStkSaldoLoteExterno(request.IdBeltaro, idLoja, request.IdLoteExterno)
            .AsQueryable()
            .AsNoTracking()
            .FirstOrDefaultAsync(cancellationToken)
            ?? throw new AppException("StkSaldoLoteExterno não encontrado!");

        var retorno = _mapper.Map<StkSaldoLoteExternoView>(saldoExterno);
        // This overrides any mapped CodLoja with the trimmed request code. The null-conditional
        // operator keeps a null code null instead of throwing.
        retorno.CodLoja = request.CodLoja?.Trim();

        return retorno;
    }

}
