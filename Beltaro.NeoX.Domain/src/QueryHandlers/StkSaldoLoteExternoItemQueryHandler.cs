/*
 * Resolves a store by its trimmed code, loads the external lot balance header for the requested
 * client id, store and external lot, and returns one page of that header's items together with
 * their total count. The header must have status 2, or no items are read. When the store or the
 * header is not found, or the status check fails, an AppException is raised. The header is mapped
 * into the view first, and then the request's store code, the paging values, the count and the
 * mapped items are set on it.
 */
using AutoMapper;

using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.AspNetCore.Models.Request;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models.Estoque;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers;

public class StkSaldoLoteExternoItemQueryHandler(IMapper mapper,
    IStkSaldoLoteExternoQuery query,
    ILjvLojaQuery lojaQuery,
    IStkSaldoLoteExternoItemQuery stkItemQuery) : IQueryHandler<StkSaldoLoteExternoItemRequestQuery, StkSaldoLoteExternoItemView>
{
    private readonly IMapper _mapper = mapper;
    private readonly IStkSaldoLoteExternoQuery _stkSaldoLoteExternoQuery = query;
    private IStkSaldoLoteExternoItemQuery _stkItemSaldoLoteExternoQuery = stkItemQuery;
    private readonly ILjvLojaQuery _lojaQuery = lojaQuery;

    public async Task<StkSaldoLoteExternoItemView> Handle(StkSaldoLoteExternoItemRequestQuery request, CancellationToken cancellationToken = default)
    {
        // Matches the store whose code equals the requested code.
        var loja = await _lojaQuery.AsQueryable()
            .AsNoTracking()
            .Select(x => new { x.IdLoja, x.CodLoja })
            .FirstOrDefaultAsync(x => x.CodLoja == request.CodLoja.Trim(), cancellationToken)
            ?? throw new AppException("Código da Loja não encontrado!");

        // The store id found above narrows the header lookup, and only the first matching header
        // is used.
        var entity = await _stkSaldoLoteExternoQuery.GetStkSaldoLoteExterno(request.IdBeltaro, loja.IdLoja, request.IdLoteExterno)
            .AsQueryable()
            .AsNoTracking()
            .FirstOrDefaultAsync(cancellationToken)
            ?? throw new AppException("StkSaldoLoteExterno não encontrado!");

        // Any status other than 2 is rejected before the items query runs, so this handler never
        // returns items for a header in another status.
        if (entity.LxStatusSaldoLote != 2)
            throw new AppException("StkSaldoLoteExterno não processado!");

        // The query is deferred, and the same projection feeds both the count and the page, so
        // TotalItems counts every item of the header, not just the page.
        var query = _stkItemSaldoLoteExternoQuery.AsQueryable()
            .Where(x => x.IdStkSaldoLoteExterno == entity.IdStkSaldoLoteExterno)
            .Select(x => new StkSaldoLoteItemExterno
            {
                IdBeltaro = x.IdBeltaro,
                IdStkSaldoLoteItemExterno = x.IdStkSaldoLoteItemExterno,
                IdStkSaldoLoteExterno = x.IdStkSaldoLoteExterno,
                DataSaldo = x.DataSaldo,
                IdStkSaldoSku = x.IdStkSaldoSku,
                IdSku = x.IdSku,
                CodSkuExterno = x.CodSkuExterno,
                QtdeEnviada = x.QtdeEnviada,
                QtdeRecebida = x.QtdeRecebida,
                IndicaDiff = x.IndicaDiff,
                LxStatusSaldoItemAprovacao = x.LxStatusSaldoItemAprovacao
            });
       
        var totalItems = await query.CountAsync(cancellationToken);

        // Ordering by item id keeps the pages consistent between calls. For example, PageNumber 3
        // with PageSize 20 skips 40 rows and takes up to 20.
        var items = await query.OrderBy(x => x.IdStkSaldoLoteItemExterno)
            .Skip((request.PageNumber - 1) * request.PageSize)
            .Take(request.PageSize)
            .ToListAsync(cancellationToken);

        // CodLoja is taken from the trimmed request rather than the store row. Paging values and
        // items overwrite whatever the mapper set from the header.
        var retorno = _mapper.Map<StkSaldoLoteExternoItemView>(entity);
        retorno.CodLoja = request.CodLoja.Trim();
        retorno.PageNumber = request.PageNumber;
        retorno.PageSize = request.PageSize;
        retorno.TotalItems = totalItems;
        retorno.Items = _mapper.Map<List<Item>>(items);

        return retorno;
    }

}
