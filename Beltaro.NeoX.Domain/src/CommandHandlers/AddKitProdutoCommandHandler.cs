/*
 * Links a kit article's SKU to component SKUs as packaging rows with quantities. It finds the
 * article by IdBeltaro and trimmed code, then takes the first of the article's loaded SKUs as the
 * kit SKU. For each request item it resolves the component SKU by code, then inserts or updates
 * the PrdSkuEmbalagem row that pairs the kit SKU with that component. Rows already tracked by the
 * context are reused before the database is queried, and all changes are saved in one call.
 */
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Utils;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.CommandHandlers;

public class AddKitProdutoCommandHandler(NeoXContext context) : ICommandHandler<AddKitProdutoCommand, bool>
{
    private readonly NeoXContext _context = context;

    /// <summary>
    /// Returns true whenever the work completes; every failure surfaces as an AppException from
    /// CriaKitProdutoAsync instead.
    /// </summary>
    public async Task<bool> Handle(AddKitProdutoCommand request, CancellationToken cancellationToken = default)
    {
        await CriaKitProdutoAsync(request);

        return true;
    }

    private async Task CriaKitProdutoAsync(AddKitProdutoCommand request)
    {
        // Matches CodArtigo trimmed on the database side against the request code passed through
        // SafeTrim, and throws when no article matches.
        var prdArtigo = await _context.PrdArtigos
            .Include(x => x.PrdSkuProdutos)
            .Select(x => new PrdArtigo
            {
                IdBeltaro = x.IdBeltaro,
                IdArtigo = x.IdArtigo,
                CodArtigo = x.CodArtigo,
                DescArtigo = x.DescArtigo,
                PrdSkuProdutos = x.PrdSkuProdutos
            })
            .FirstOrDefaultAsync(x =>
                x.IdBeltaro == request.IdBeltaro &&
                x.CodArtigo.Trim() == request.CodArtigo.SafeTrim()) ?? throw new AppException("CriaKitProdutoAsync Error: PrdArtigo não encontrado.");

        // If the article has no SKUs loaded, this is null and the handler stops with an exception
        // before any item is processed.
        int? idSkuKit = prdArtigo?.PrdSkuProdutos?.FirstOrDefault()?.IdSku;

        if (!idSkuKit.HasValue)
        {
            throw new AppException("CriaKitProdutoAsync Error: Id Sku Kit não encontrado.");
        }

        foreach (var item in request.Item)
        {
            // Unlike the article lookup, the stored CodSku is compared without trimming, so a
            // stored code with surrounding spaces does not match.
            var prdSkuProduto = await _context.PrdSkuProdutos
                .Select(x => new PrdSkuProduto
                {
                    IdBeltaro = x.IdBeltaro,
                    IdArtigo = x.IdArtigo,
                    IdSku = x.IdSku,
                    DescSku = x.DescSku,
                    CodSku = x.CodSku
                })
                .FirstOrDefaultAsync(x =>
                    x.IdBeltaro == request.IdBeltaro &&
                    x.CodSku == item.CodSku.SafeTrim()) ?? throw new AppException("CriaKitProdutoAsync Error: PrdSkuProduto não encontrado.");

            if (prdSkuProduto is not null)
            {
                // The tracker is searched first so that a row added or attached for an earlier
                // item with the same component is reused, since attaching a second instance with
                // the same key makes EF Core throw. With two items for the same CodSku, the later
                // Qtde wins.
                var skuEmbalagem = _context.PrdSkuEmbalagens.Local.FirstOrDefault(x =>
                        x.IdBeltaro == request.IdBeltaro &&
                        x.IdSku == idSkuKit &&
                        x.IdSkuUnidadeMenor == prdSkuProduto.IdSku)
                    ?? await _context.PrdSkuEmbalagens
                    .Select(x => new PrdSkuEmbalagem
                    {
                        IdBeltaro = x.IdBeltaro,
                        IdSku = x.IdSku,
                        IdSkuUnidadeMenor = x.IdSkuUnidadeMenor
                    })
                    .FirstOrDefaultAsync(x =>
                        x.IdBeltaro == request.IdBeltaro &&
                        x.IdSku == idSkuKit &&
                        x.IdSkuUnidadeMenor == prdSkuProduto.IdSku);

                if (skuEmbalagem is null)
                {
                    skuEmbalagem = new PrdSkuEmbalagem
                    {
                        IdBeltaro = request.IdBeltaro,
                        IdSku = idSkuKit.GetValueOrDefault(),
                        IdSkuUnidadeMenor = prdSkuProduto.IdSku
                    };

                    await _context.PrdSkuEmbalagens.AddAsync(skuEmbalagem);
                }
                else
                {
                    // A row read through a projection is not tracked, so it is attached; only the
                    // fields set below are marked Modified to be written back.
                    if (_context.Entry(skuEmbalagem).State == EntityState.Detached)
                    {
                        _context.Attach(skuEmbalagem);
                    }
                }
                
                skuEmbalagem.Qtde = item.Qtde;
                skuEmbalagem.DescSku = prdSkuProduto.DescSku;

                // A new row is inserted with all its values, so these flags are needed only for
                // attached rows, whose other properties hold projection defaults.
                if (_context.Entry(skuEmbalagem).State != EntityState.Added)
                {
                    _context.Entry(skuEmbalagem).Property(x => x.Qtde).IsModified = true;
                    _context.Entry(skuEmbalagem).Property(x => x.DescSku).IsModified = true;
                }
            }
        }

        // If any item threw earlier, nothing has been saved.
        await _context.SaveChangesAsync();
    }
}
