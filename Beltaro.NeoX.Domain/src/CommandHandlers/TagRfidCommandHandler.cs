/*
 * Records an RFID tag (EPC) against a store and a product barcode, either inserting a new tag row
 * or updating the existing one. The store code and the EAN-13 are first resolved to their ids, and
 * each throws an AppException when it is missing. A single SaveChangesAsync then persists either
 * the added entity or the attached, modified one.
 */
using AutoMapper;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using Beltaro.Engine.AspNetCore.Middleware.Error;

namespace Beltaro.NeoX.Domain.CommandHandlers;

public class TagRfidCommandHandler : ICommandHandler<AddTagRfidCommand, bool>
{
    private readonly NeoXContext _context;

    public TagRfidCommandHandler(NeoXContext context)
        => _context = context;

    public async Task<bool> Handle(AddTagRfidCommand request, CancellationToken cancellationToken = default)
    {
        PrdSkuEpc prd_sku_epc;

        // Only IdLoja and IdFilialPfj are projected, and the request's CodFilial is matched
        // against CodLoja.
        var ljv_loja = await _context.LjvLojas.Where(y => y.CodLoja == request.CodFilial)
            .Select(y => new LjvLoja
                {
                    IdLoja = y.IdLoja,
                    IdFilialPfj = y.IdFilialPfj
                })
            .FirstOrDefaultAsync(cancellationToken)
            ?? throw new AppException($"Filial: {request.CodFilial} não encontrada.");

        // Only active barcodes match, and this lookup runs and can throw even when the tag already
        // exists and would only be updated.
        var sku_codigo_barra = await _context.PrdSkuCodigoBarra.Where(w => w.CodigoBarra == request.Ean13 && w.Inativo == false)
            .Select(w => new PrdSkuCodigoBarra
                {
                    IdSkuCodigoBarra = w.IdSkuCodigoBarra,
                    IdSku = w.IdSku
                })
            .FirstOrDefaultAsync(cancellationToken)
            ?? throw new AppException($"Código de Barras: {request.Ean13} não encontrado.");

        // A tag is matched by IdBeltaro, store and EPC together; a match updates that row instead
        // of adding a second one.
        prd_sku_epc = await _context.PrdSkuEpcs
            .Where(x => x.IdBeltaro == request.IdBeltaro && x.IdLoja == ljv_loja.IdLoja && x.CodigoEpc == request.Epc)
            .Select(x => new PrdSkuEpc()
            {
                IdFilialPfj = x.IdFilialPfj,
                IdLoja = x.IdLoja,
                IdPrdSkuEpc = x.IdPrdSkuEpc,
                IdBeltaro = x.IdBeltaro,
                IdSistemaIntegracao = x.IdSistemaIntegracao,
                IdSku = x.IdSku,
                IdSkuCodigoBarra = x.IdSkuCodigoBarra,
                IdStkRomaneioItem = x.IdStkRomaneioItem,
                Inativo = x.Inativo,
                CodigoEpc = x.CodigoEpc,
                DataAlteracao = x.DataAlteracao,
                UltimoTipoMov = x.UltimoTipoMov
            })
            .FirstOrDefaultAsync(cancellationToken);

        if (prd_sku_epc == null)
        {
            // New rows take the sku and barcode ids resolved above and the request's own
            // DataAlteracao.
            prd_sku_epc = new PrdSkuEpc()
            {
                IdFilialPfj = ljv_loja.IdFilialPfj,
                IdLoja = ljv_loja.IdLoja,
                IdBeltaro = request.IdBeltaro,
                IdSku = sku_codigo_barra.IdSku,
                IdSkuCodigoBarra = sku_codigo_barra.IdSkuCodigoBarra,
                Inativo = request.Inativo,
                CodigoEpc = request.Epc,
                DataAlteracao = request.DataAlteracao,
                UltimoTipoMov = request.UltimoTipoMov
            };
            await _context.PrdSkuEpcs.AddAsync(prd_sku_epc, cancellationToken);
        } else
        {
            // The projected instance is untracked. Attaching it as unchanged, with IdPrdSkuEpc
            // carried over as its key, lets the assignments below be detected, so SaveChanges
            // issues an UPDATE of the changed columns rather than an INSERT.
            _context.Attach(prd_sku_epc);

            prd_sku_epc.IdFilialPfj = ljv_loja.IdFilialPfj;
            prd_sku_epc.IdLoja = ljv_loja.IdLoja;
            prd_sku_epc.IdBeltaro = request.IdBeltaro;
            prd_sku_epc.Inativo = request.Inativo;
            prd_sku_epc.CodigoEpc = request.Epc;
            // Unlike the insert path, the update stamps the server's local time and leaves IdSku
            // and IdSkuCodigoBarra as they were.
            prd_sku_epc.DataAlteracao = DateTime.Now;
            prd_sku_epc.UltimoTipoMov = request.UltimoTipoMov;
        }

        // Any lookup failure has already thrown, so true is the only value returned.
        await _context.SaveChangesAsync(cancellationToken);
        return true;
    }
}
