/*
 * Returns one page of SKU stock balances for a single store, matched by the code of the store that
 * owns each balance's deposit, and can limit the rows to those with a non-zero blocked balance. It
 * runs one untracked query, then sorts, projects, skips and takes, and the whole pipeline is
 * executed by ToListAsync. Each row becomes a view whose codes and descriptions have trailing
 * spaces trimmed.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models.Estoque;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers;

public class StkSaldoSkuBloqueadoQueryHandler : IQueryHandler<StkSaldoSkuBloqueadoRequestQuery, List<StkSaldoSkuBloqueadoView>>
{
    private readonly NeoXContext _context;

    public StkSaldoSkuBloqueadoQueryHandler(NeoXContext context)
    {
        _context = context;
    }

    /// <summary>
    /// PageNumber counts from 1. For example, page 3 with PageSize 50 skips 100 rows and returns
    /// rows 101 to 150, while page 1 skips nothing.
    /// </summary>
    public Task<List<StkSaldoSkuBloqueadoView>> Handle(StkSaldoSkuBloqueadoRequestQuery query, CancellationToken cancellationToken = default)
    {
        var queryable = _context.StkSaldoSkus
            .AsNoTracking()
            .Include(n => n.StkDeposito)
            .ThenInclude(n => n.IdLojaNavigation)
            .Include(n => n.PrdSkuProduto)
            .ThenInclude(n => n.PrdSkuCodigoBarras)
            .Include(n => n.PrdSkuProduto)
            .ThenInclude(n => n.PrdArtigo)
            .AsQueryable();

        // A null blocked balance counts as zero, so rows with null or 0 are dropped only when the
        // flag is set; otherwise every balance of the store is kept.
        if (query.FiltraSaldoBloqueado)
            queryable = queryable.Where(i => (i.SaldoBloqueado ?? 0) != 0);

        // The store filter applies whether or not the blocked-balance filter does.
        queryable = queryable.Where(i => i.StkDeposito.IdLojaNavigation.CodLoja == query.CodLoja);

        // Rows are ordered by article, SKU and balance id before Skip/Take, so page contents do not
        // rely on the database's row order.
        return queryable
            .OrderBy(i => i.PrdSkuProduto.PrdArtigo.CodArtigo)
            .ThenBy(i => i.PrdSkuProduto.CodSku)
            .ThenBy(i => i.IdStkSaldoSku)
            .Select(i => new StkSaldoSkuBloqueadoView
            {
                CodLoja = i.StkDeposito.IdLojaNavigation.CodLoja.TrimEnd(),
                DescLoja = i.StkDeposito.IdLojaNavigation.DescLoja.TrimEnd(),
                CodArtigo = i.PrdSkuProduto.PrdArtigo.CodArtigo.TrimEnd(),
                DescArtigo = i.PrdSkuProduto.PrdArtigo.DescArtigo.TrimEnd(),
                CodSku = i.PrdSkuProduto.CodSku.TrimEnd(),
                DescSku = i.PrdSkuProduto.DescSku.TrimEnd(),
                CodigoBarra = i.PrdSkuProduto.PrdSkuCodigoBarras.FirstOrDefault().CodigoBarra.TrimEnd(),
                SaldoBloqueado = i.SaldoBloqueado ?? default
            })
            .Skip((query.PageNumber - 1) * query.PageSize)
            .Take(query.PageSize)
            .ToListAsync(cancellationToken);
    }
}
